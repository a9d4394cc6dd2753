/// <summary>
/// The kind of a downloaded asset (HKAssetContentItem.kind). The code names no kind; a fresh item
/// has the default one.
/// </summary>
public enum ResKind
{
}
