/// <summary>
/// 更改元素返回: the hero's element (kept as a player state, as HKSpriteData.m_element is) and the
/// open element window redraws. The code names no field order: the byte ReqChangeElement sends.
/// </summary>
public class C100605_ChangeElement_Back
{
    public static void parseData()
    {
        int element = VelbeLio.HKNetWorkMessageBack.ReadByte();
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.m_element = element;
        if (HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.ElementPropertyWindow))
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKElementPropertyWindow>(HKUIDefine.WindowType.ElementPropertyWindow, false).RefreshData();
        }
    }
}
