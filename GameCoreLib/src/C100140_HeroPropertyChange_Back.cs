using VelbeLio;

/// <summary>
/// 英雄属性变化: the hero's properties that changed (after a gain, a cost or a fight), laid out as
/// C100139_HeroProperty_Back's and set the same way. The id and the layout are a guess (see there).
/// </summary>
public class C100140_HeroPropertyChange_Back
{
    public static void parseData()
    {
        C100139_HeroProperty_Back.SetHeroProperties(C100139_HeroProperty_Back.ReadProperties(HKNetWorkMessageBack.ReadShort()));
    }
}
