/// <summary>
/// Placeholder view whose refresh only runs the base behaviour.
/// </summary>
public class HKUIXuetongTaitanView : HKUIXuetongViewBase
{
    public override void RefershData()
    {
        base.RefershData();
    }
}
