// Stand-in for NGUI (inventory example): InvGameItem, an item made from a template with a quality and level.
public class InvGameItem
{
	// Twelve grades, worst first (the callers draw 0..11 at random).
	public enum Quality { Broken, Damaged, Worn, Plain, Sturdy, Fine, Superior, Excellent, Rare, Epic, Legendary, Mythic }

	public Quality quality = Quality.Sturdy;
	public int itemLevel = 1;
	public readonly int baseItemID;
	readonly InvBaseItem mBaseItem;

	public InvGameItem(int id, InvBaseItem bi)
	{
		baseItemID = id;
		mBaseItem = bi;
	}

	public InvBaseItem baseItem { get { return mBaseItem; } }
}
