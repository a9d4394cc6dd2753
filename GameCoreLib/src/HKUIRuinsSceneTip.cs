/*
 * Modal window hosting the reward log panel and three guide panels. Opening and closing both hide
 * all four, so each opening starts with none shown, and callers open the one they need through
 * these fields.
 */
using GameCoreLib;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.RuinsSceneTip, LayerType = WindowLayerType.ModalWindow)]
public class HKUIRuinsSceneTip : HKUIWindowBase
{
    public HKUIRuinsRewardTip rewardTip;
    public HKUIRuinsGuideTip RuinsGuideTip;
    public HKUIRuinsGuideOpenTip RuinsGuideOpenTip;
    public HKUIRuinsGuideOpenBoxTip RuinsGuideOpenBoxTip;

    public override void OnOpen()
    {
        base.OnOpen();
        ResetState();
    }

    public override void OnClose()
    {
        base.OnClose();
        ResetState();
    }

    private void ResetState()
    {
        rewardTip.OnClose();
        RuinsGuideTip.Close();
        RuinsGuideOpenTip.Close();
        RuinsGuideOpenBoxTip.Close();
    }
}
