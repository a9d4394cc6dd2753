using VelbeLio;

/// <summary>
/// 钻石购买返回 (reqDiamondBuy): the type bought and how many times it has been bought today, in
/// the order of HKUIDiamondBuyTimeModel's currType and HasBuytimes (a guess). The count goes where
/// HKUIDiamondBuyTimeModel reads it back for that type; an open buy tip of that type is redrawn.
/// What the purchase gives (stamina, chances) comes with the server's own attribute replies.
/// </summary>
public class C100606_DiamondBuy_Back
{
    public static void parseData()
    {
        HKBuySpConfirmUI.styleTypeDefine _type = (HKBuySpConfirmUI.styleTypeDefine)HKNetWorkMessageBack.ReadByte();
        int _hasBuyTimes = HKNetWorkMessageBack.ReadInt();

        var data = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data;
        switch (_type)
        {
            case HKBuySpConfirmUI.styleTypeDefine.Dice:
                data.QueromitDice_buyNum = _hasBuyTimes;
                break;
            case HKBuySpConfirmUI.styleTypeDefine.Sp:
            case HKBuySpConfirmUI.styleTypeDefine.SaoDangQuan:
                data.Sp_buyNum = _hasBuyTimes;
                break;
            case HKBuySpConfirmUI.styleTypeDefine.LadderFightCount:
                data.LadderFightCount_BuyNum = _hasBuyTimes;
                break;
            case HKBuySpConfirmUI.styleTypeDefine.SkillPoint:
                data.skillpoint_buyNum = _hasBuyTimes;
                break;
            case HKBuySpConfirmUI.styleTypeDefine.pvp:
                HKJingJiChang1V1Manager.GetInstance().hasBuyNum = _hasBuyTimes;
                break;
        }

        HKUIManager ui = HKSingletonMonoBehaviour<HKUIManager>.GetInstance();
        if (ui.IsOpen(HKUIDefine.WindowType.DiamondBuyTimeTip))
        {
            ui.GetWindow<HKUIDiamondBuyTimeTip>(HKUIDefine.WindowType.DiamondBuyTimeTip, false).ResetData(_type);
        }
    }
}
