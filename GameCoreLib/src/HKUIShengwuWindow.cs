using System.Text;
using GameCoreLib;

/// <summary>
/// 圣物窗体: the chosen holy relic's level, floor and four breach properties (with the rerolled
/// values beside them), and the buttons that activate, upgrade, raise the floor, reroll and save the
/// reroll. Each reply refreshes it (HKHolyManager -> HKUIManager.UpdateWindow -> OnUpdateInfo).
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.HolyWindow, LayerType = WindowLayerType.PrimaryWindow)]
public class HKUIShengwuWindow : HKUIWindowBase
{
    public UIButton closeBtn;
    public UIButton jihuoBtn;
    public UIButton upgradeBtn;
    public UIButton shengcengBtn;
    public UIButton xilianBtn;
    public UIButton xilianSaveBtn;

    public UILabel levelLabel;
    public UILabel floorLabel;
    public UILabel proLabel;

    /// <summary>
    /// The relic shown (holy ids start at 1).
    /// </summary>
    public byte currHolyId = 1;

    /// <summary>
    /// The type byte the upgrade, floor and reroll requests carry: 1, once (a guess; the code names
    /// no value).
    /// </summary>
    public byte requestType = 1;

    private void Start()
    {
        EventDelegate.Add(closeBtn.onClick, EventClick_Close);
        EventDelegate.Add(jihuoBtn.onClick, EventClick_Jihuo);
        EventDelegate.Add(upgradeBtn.onClick, EventClick_Upgrade);
        EventDelegate.Add(shengcengBtn.onClick, EventClick_Shengceng);
        EventDelegate.Add(xilianBtn.onClick, EventClick_Xilian);
        EventDelegate.Add(xilianSaveBtn.onClick, EventClick_XilianSave);
    }

    public override void OnOpen()
    {
        base.OnOpen();
        RefreshData();
    }

    public override void OnUpdateInfo()
    {
        base.OnUpdateInfo();
        RefreshData();
    }

    /// <summary>
    /// The chosen relic as the server last sent it; null while it is not activated.
    /// </summary>
    public HKHolyInfo CurrInfo
    {
        get
        {
            HKHolyInfo info;
            HKSingletonInst<HKHolyManager>.GetInstance().HasJiHuoholy.TryGetValue(currHolyId, out info);
            return info;
        }
    }

    public void RefreshData()
    {
        HKHolyInfo info = CurrInfo;
        bool active = null != info;
        jihuoBtn.gameObject.SetActive(!active);
        upgradeBtn.gameObject.SetActive(active);
        shengcengBtn.gameObject.SetActive(active);
        xilianBtn.gameObject.SetActive(active);
        xilianSaveBtn.gameObject.SetActive(active);
        levelLabel.text = "Lv." + (active ? info.holyLevel : 0);
        floorLabel.text = (active ? info.holyFloor : 0).ToString();
        StringBuilder pros = new StringBuilder();
        if (active)
        {
            for (int i = 0; i < info.props.Count; i++)
            {
                HolyBreachProp prop = info.props[i];
                pros.AppendFormat("{0} +{1}", CommonTools.GetPropertyNameByType(prop.pro_type), prop.pro_value);
                if (prop.pro_xilian != 0)
                {
                    pros.AppendFormat(" ({0})", prop.pro_xilian);
                }
                if (i < info.props.Count - 1)
                {
                    pros.Append("\n");
                }
            }
        }
        proLabel.text = pros.ToString();
    }

    private void EventClick_Jihuo()
    {
        HKRequestManager.getInstance().HolyRequestJihuo(currHolyId);
    }

    private void EventClick_Upgrade()
    {
        HKRequestManager.getInstance().HolyRequestUpgrade(currHolyId, requestType);
    }

    private void EventClick_Shengceng()
    {
        HKRequestManager.getInstance().HolyRequestShengceng(currHolyId, requestType);
    }

    /// <summary>
    /// Rerolls once with no slot locked.
    /// </summary>
    private void EventClick_Xilian()
    {
        HKRequestManager.getInstance().HolyRequestXilian(currHolyId, requestType, 0, 0, 0, 0);
    }

    private void EventClick_XilianSave()
    {
        HKRequestManager.getInstance().HolyRequestXilianSave(currHolyId, requestType);
    }

    private void EventClick_Close()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.HolyWindow, true);
    }
}
