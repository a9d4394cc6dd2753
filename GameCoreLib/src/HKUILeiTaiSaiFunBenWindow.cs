using GameCoreLib;
using UnityEngine;

/// <summary>
/// 擂台赛副本界面, opened by the ring scene (HKScene_LaiTaiSai): asks for the ring's state
/// (reqLeiTaiSaiInfo) and shows it (open or not, time left, my points and place); its sign-up
/// button joins the ring (joinLeiTaiSai) while the player has not signed up.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.LeiTaiSaiFunBenWindow, LayerType = WindowLayerType.Permanent)]
public class HKUILeiTaiSaiFunBenWindow : HKUIWindowBase
{
    public UIButton joinBtn;          //报名
    public UILabel stateLabel;        //开启状态
    public UILabel surplusTimeLabel;  //剩余时间
    public UILabel integralLabel;     //积分
    public UILabel rankLabel;         //排名

    private void Awake()
    {
        EventDelegate.Add(joinBtn.onClick, OnJoinClick);
    }

    public override void OnOpen()
    {
        base.OnOpen();
        HKRequestManager.getInstance().reqLeiTaiSaiInfo();
        Refresh();
    }

    private void OnJoinClick()
    {
        // Signing up twice, or while the ring is closed, sends nothing.
        if (HKLeiTaiSaiData.isBaoMing || !HKLeiTaiSaiData.isOpen)
        {
            return;
        }
        HKRequestManager.getInstance().joinLeiTaiSai();
    }

    /// <summary>
    /// Shows the ring state kept in HKLeiTaiSaiData; the sign-up button only while one can sign up.
    /// </summary>
    public void Refresh()
    {
        stateLabel.text = HKLeiTaiSaiData.isOpen ? "Open" : "Closed";
        surplusTimeLabel.text = CommonTools.GetResultStr((int)HKLeiTaiSaiData.openTime);
        integralLabel.text = HKLeiTaiSaiData.titleIntegral.ToString();
        rankLabel.text = HKLeiTaiSaiData.currPaiMing != 0 ? HKLeiTaiSaiData.currPaiMing.ToString() : HKI18NDefine.zanwu;
        joinBtn.gameObject.SetActive(HKLeiTaiSaiData.isOpen && !HKLeiTaiSaiData.isBaoMing);
    }
}
