/*
 * Permanent skill-button window that fills each HKUIShilianSkillAttack from the skill table, casts
 * a skill or buys off its cooldown on press, and runs an on-screen per-second countdown. OnOpen
 * calls HKShiLianManager's cooldown pause, registers with the guide manager, hides the countdown
 * and refreshes the buttons before base.OnOpen. OnClose cancels any pending countdown tick.
 */
using System.Collections.Generic;
using GameCoreLib;
using UnityEngine;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.ShiLianFightButton,
    LayerType = WindowLayerType.Permanent)]
public class HKUIShilianSkillControlWindow : HKUIWindowBase, HKGuideCommpant
{
    public HKUIShilianSkillAttack[] skillsObject;
    public HKUIKeyValueUnit CountDownUnit;
    private vp_Timer.Handle countDownUnitTimer;

    public void Start()
    {
    }

    public override void OnOpen()
    {
        HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().SkillCDTimePause(true);
        HKSingletonMonoBehaviour<HKGuideManager>.GetInstance()
            .Register(this, gameObject, this.GetType().FullName);
        CountDownUnit.gameObject.SetActive(false);
        RefreshSkill();
        base.OnOpen();
    }

    public override void OnClose()
    {
        base.OnClose();
        ClearTimer();
    }

    public void RefreshSkill()
    {
        table_shilian_skill skill;
        List<table_shilian_skill> list =
            DataBaseManager<HKShilianSkillModelManager, table_shilian_skill>.GetInstance().GetShilianSkillModelAll();
        // Table rows and buttons are matched by index. Rows past the last button are skipped, and
        // buttons past the last row keep their old state.
        for (int i = 0; i < list.Count; i++)
        {
            if (i >= skillsObject.Length) continue;
            skill = list[i];
            HKUIShilianSkillAttack view = skillsObject[i];
            // The two cooldown fill images are cleared only when exactly two are present.
            if (view.cdGameobj != null && view.cdGameobj.Length == 2)
            {
                view.cdGameobj[0].fillAmount = 0;
                view.cdGameobj[1].fillAmount = 0;
            }

            view.Reset(skill);
            // Assigning the handler rather than adding it keeps repeated refreshes from stacking
            // press callbacks.
            UIEventListener.Get(view.gameObject).onPress = OnPress;
        }
    }

    public void OnPress(GameObject obj, bool isDown)
    {
        HKUIShilianSkillAttack skillAttack = obj.GetComponent<HKUIShilianSkillAttack>();
        // Only the press-down half acts, and release is ignored.
        if (!isDown)
            return;
        if (skillAttack.iscdOver)
        {
            HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance()
                .SendShilianSkill(0, skillAttack.currSkillModel);
        }
        else
        {
            HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().ClearCDForDiamond(skillAttack);
        }
    }

    public void SetCountDownUnit(int _lastTime)
    {
        // Each call cancels the previous timer first, so a new call replaces any pending tick.
        ClearTimer();
        CountDownUnit.gameObject.SetActive(_lastTime > 0);
        // The countdown is hidden when the time reaches zero or when the unit is inactive in the
        // hierarchy. Otherwise it shows the value and schedules itself one second later with one
        // less, e.g. 3 shows 3, 2, 1 and then hides.
        if (!CountDownUnit.gameObject.activeInHierarchy)
        {
            return;
        }

        CountDownUnit.SetValue(_lastTime.ToString());
        countDownUnitTimer = new vp_Timer.Handle();
        vp_Timer.In(1f, () => { SetCountDownUnit(_lastTime - 1); }, countDownUnitTimer);
    }

    private void ClearTimer()
    {
        if (countDownUnitTimer != null)
        {
            countDownUnitTimer.Cancel();
            countDownUnitTimer = null;
        }
    }

    public void ReconnectionChangeSkill(Dictionary<int, int> _lastCDDic)
    {
        // A null map leaves every button's cooldown unchanged.
        if (_lastCDDic == null)
        {
            _lastCDDic = new Dictionary<int, int>();
            return;
        }

        for (int i = 0; i < skillsObject.Length; i++)
        {
            HKUIShilianSkillAttack skillAttack = skillsObject[i];
            // Skills missing from the map get a cooldown of 0.
            int lastCD = 0;
            if (_lastCDDic.ContainsKey(skillAttack.currSkillModel.id))
            {
                lastCD = _lastCDDic[skillAttack.currSkillModel.id];
            }

            skillAttack.ChangeCD(lastCD);
        }
    }

    public void GuideProgress(HKGuideBaseData _baseData)
    {
    }

    public void GuideClear()
    {
    }
}
