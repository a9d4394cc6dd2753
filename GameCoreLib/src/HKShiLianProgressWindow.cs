/*
 * Permanent window for a ShiLian stage that shows the current wave out of the maximum, the
 * extra-EXP goal for the wave, round EXP and the shenfu HP bar. SetData fills the wave labels from
 * HKShiLianManager and the monster table. With sendMess true it calls SendMessage, which runs a
 * timed wave banner and then asks the manager to show the special monster tip. The two timer
 * handles are shared between SendMessage and OnClose, so closing the window cancels any pending
 * steps.
 */
using UnityEngine;
using GameCore;
using GameCoreLib;

[HKUITypeDefineAttribute(WindowType = HKUIDefine.WindowType.ShiLianProgressWindow, LayerType = GameCoreLib.WindowLayerType.Permanent)]
public class HKShiLianProgressWindow:HKUIWindowBase, HKGuideCommpant
{
    public GameObject progressObj;
    public UILabel label_CurrBo;
    public UILabel label_Target;
    public UILabel label_TotalExp;
    public UILabel label_CurrExp;
    public UILabel label_msg;
	public UISlider shenfuSliderHP;
	public HKHpAnimation shenfuHpBloodBack;
    public UISprite shenfuIcon;
    public UILabel shenfuLabel;
	public UILabel labelCurrBoTip;
	private vp_Timer.Handle autoCloseBoTip;
    private vp_Timer.Handle autoSendGebulinTip;
    /// <summary>
    /// Highest wave for the current ShiLian id, set by SetData; SendMessage uses it as the banner's
    /// denominator.
    /// </summary>
    private int maxBo;
	public override void OnOpen ()
	{
		label_CurrExp.gameObject.SetActive (true);
		progressObj.SetActive (false);
		// The wave banner starts fully transparent and only appears when SendMessage fades it in.
		labelCurrBoTip.alpha = 0;
		base.OnOpen ();
	}
    public override void OnClose()
    {
        base.OnClose();
		CloseAutoCloseTip ();
		CloseAutoGebulinTip ();
    }
	private void CloseAutoCloseTip(){
		if (this.autoCloseBoTip != null) {
			this.autoCloseBoTip.Cancel();
			this.autoCloseBoTip = null;
		}
	}
	private void CloseAutoGebulinTip(){
		if (this.autoSendGebulinTip != null) {
			this.autoSendGebulinTip.Cancel();
			this.autoSendGebulinTip = null;
		}
	}
    public void SetBossHP()
    {
		ChangeShenFuHP ();
		shenfuLabel.text = string.Format ("[B5C9E5]{0}[-]  [00F6FF]Lv.{1}[-]", HKScene_ShiLianZhiDi.shenfu.Data.m_name_i18n, HKScene_ShiLianZhiDi.shenfu.Data.level);
    }
    private void Start()
    {
		HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().Register(this,base.gameObject,this.GetType().FullName);
    }
	public void SetData(bool sendMess=false){
		this.progressObj.SetActive (true);
        int round = HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().round;
        int shilianId = HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().shilianModelId;
        this.maxBo = DataBaseManager<HKShilianMonsterRandomManager, table_shilian_monster_random>.GetInstance().GetMaxBoForShilianId(shilianId);
        this.label_CurrBo.text = string.Format("[00F6FF]{0}[-][B5C9E5] / {1}[-]",round,this.maxBo);
        table_shilian_monster_random cEntity = DataBaseManager<HKShilianMonsterRandomManager, table_shilian_monster_random>.GetInstance().GetStageExpByGroup(shilianId, round);
        // The extra-EXP line is shown only when the table has an entry for this id and round.
        this.label_msg.gameObject.SetActive(null != cEntity);
        if (cEntity != null)
        {
            this.label_msg.text = string.Format("[B5C9E5]Kill [5BBB8C]{0}[-] wave(s) to obtain extra [5BBB8C]{1}[-] EXP[-]", cEntity.monster_group, cEntity.stage_exp);
        }
		// Before the first wave (round below 1), the target text and banner are skipped, but the
		// wave count and EXP line are already set.
		if (round < 1) {
			return;
		}
		this.label_Target.text = HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().GetProgressText();
		if (sendMess) {
			SendMessage (round);
		}
	}
    public void SendMessage(int round)
    {
        table_shilian_model modle = HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().CurrTableTableShilianModel;
        // Round 0 is shown as wave 1.
        if (round == 0)
        {
            round = 1;
        }
        this.labelCurrBoTip.text = string.Format("Wave {0}/{1}",round , maxBo);
            TweenAlpha.Begin(this.labelCurrBoTip.gameObject,0.5f, 1);
		// Earlier timers are cancelled so a new banner restarts the whole sequence. The banner
		// fades in over 0.5 s and fades out from 2 s to 2.5 s, and the special monster tip is sent
		// at 3 s (2 + 0.5 + 0.5).
		this.CloseAutoCloseTip ();
		this.CloseAutoGebulinTip ();
		this.autoCloseBoTip = new vp_Timer.Handle();
		vp_Timer.In (2, new vp_Timer.Callback (
				()=>{
						float t = 0.5f;
						// Unity's null check also catches a label destroyed before the timer
						// fires.
						if (null != this.labelCurrBoTip) {
							TweenAlpha.Begin (this.labelCurrBoTip.gameObject, t, 0f);
						}
						this.CloseAutoGebulinTip();
						this.autoSendGebulinTip = new vp_Timer.Handle();
						vp_Timer.In(t +0.5f, new vp_Timer.Callback(
							()=>{
								HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().SendShowSpecialMonsterTip();
							})
							, this.autoSendGebulinTip);
					}), this.autoCloseBoTip);
    }
    /// <summary>
    /// 经验改变
    /// </summary>
    public void ChangeEXP()
    {
        // The total uses the current round and the current label uses the next one: at round 3,
        // the total is for round 3 and the current EXP is for round 4.
        int round = HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().round;
        this.label_TotalExp.text = HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().GetExpForTotal(round).ToString();
        round++;
        this.label_CurrExp.text = HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().GetExpForCurrRound(round).ToString();
    }
    /*******************引导**********************************/
    //进度引导(关卡)
    public void GuideProgress(HKGuideBaseData _baseData)
    {

    }
    /// <summary>
    /// 清除进度引导
    /// </summary>
    public void GuideClear()
    {
        
    }
	public void ChangeShenFuHP(){
		// The float cast keeps the fraction: HP 750 of 1000 gives 0.75. The slider jumps straight
		// to it, while the blood-back bar is given the same value through setValue.
		float fHPSpeed = (float)HKScene_ShiLianZhiDi.shenfu.Data.HP / HKScene_ShiLianZhiDi.shenfu.Data.hp_max;
		shenfuSliderHP.value = fHPSpeed;
		shenfuHpBloodBack.setValue (fHPSpeed, 0.1f, 1f);
	}
}
