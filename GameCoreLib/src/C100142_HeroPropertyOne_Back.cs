/// <summary>
/// 英雄单个属性: one of the hero's properties, the int key and its value with no count before it, set
/// as C100139_HeroProperty_Back sets each. The id and the layout are a guess (see there).
/// </summary>
public class C100142_HeroPropertyOne_Back
{
    public static void parseData()
    {
        C100139_HeroProperty_Back.SetHeroProperties(C100139_HeroProperty_Back.ReadProperties(1));
    }
}
