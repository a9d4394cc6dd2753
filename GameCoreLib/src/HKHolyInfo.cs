using System.Collections.Generic;

/// <summary>
/// 圣物信息: one activated holy relic with its level, floor and four breach properties.
/// </summary>
public class HKHolyInfo
{
    public byte holyID;
    public short holyLevel;
    public short holyFloor;
    public HolyBreachProp prop1;
    public HolyBreachProp prop2;
    public HolyBreachProp prop3;
    public HolyBreachProp prop4;

    /// <summary>
    /// The four properties in slot order, filled by Init.
    /// </summary>
    public List<HolyBreachProp> props = new List<HolyBreachProp>();

    /// <summary>
    /// Called once the four properties are set: gathers the ones present in slot order.
    /// </summary>
    public void Init()
    {
        props.Clear();
        foreach (HolyBreachProp prop in new[] { prop1, prop2, prop3, prop4 })
        {
            if (prop != null)
                props.Add(prop);
        }
    }
}
