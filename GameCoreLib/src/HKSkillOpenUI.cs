/*
 * Shows newly unlocked skills one after another in a modal window, each fading out before the next
 * appears. SetOpenSkillData queues an entry and, in the main city, resets the surrounding windows,
 * but it does not display anything itself. Display starts when the window opens, because OnOpen
 * calls ShowSkill. Each fade-out ends in OnTweenComplete, which runs ShowSkill again. Once the
 * queue is empty, the window broadcasts a completion event and closes itself.
 */
using System.Collections.Generic;
using GameCoreLib;

/// <summary>
/// One queued entry; skillIcon is a sprite name looked up in the SKILL_ICON_New atlas.
/// </summary>
public class OpenSkillItem
{
    public string skillName;
    public string skillDesc;
    public string skillIcon;
}

[HKUITypeDefineAttribute(WindowType = HKUIDefine.WindowType.SkillOpenWin, LayerType = WindowLayerType.ModalWindow)]
public class HKSkillOpenUI : HKUIWindowBase
{
    public UIWidget tweenWidget;
    public UILabel skillLaebl;
    public UILabel skillDescLabel;
    public UISprite skillIcon;

    /// <summary>
    /// Non-null while an entry is on screen, so ShowSkill will not start a second one; skillList is
    /// consumed first-in, first-out.
    /// </summary>
    public OpenSkillItem currSkill = null;
    public List<OpenSkillItem> skillList = new List<OpenSkillItem>();

    public delegate void OnTweenFinishedDelegate();

    public OnTweenFinishedDelegate OnTweenFinished;


    public override void OnOpen()
    {
        base.OnOpen();
        ShowSkill();
    }

    public void SetOpenSkillData(OpenSkillItem _item)
    {
        // A null item is not queued, but the main-city window reset below still runs.
        if(_item != null)
        {
            skillList.Add(_item);
        }
        
        if (CommonTools.IsInMainCity())
        {
            // Windows in this list survive closeAllWindow; the four reopened below with false are
            // among them.
            List<HKUIDefine.WindowType> closeSurList = new List<HKUIDefine.WindowType>();

            closeSurList.Add(HKUIDefine.WindowType.PlayerLevelUpgrade);
            closeSurList.Add(HKUIDefine.WindowType.MainHeroInfo);
            closeSurList.Add(HKUIDefine.WindowType.TaskProgressWindow);
            closeSurList.Add(HKUIDefine.WindowType.MenuWindow);
            closeSurList.Add(HKUIDefine.WindowType.MainCity);

            closeSurList.Add(HKUIDefine.WindowType.BathHolyLightWindow);

            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().closeAllWindow(closeSurList);

            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.MainHeroInfo, false);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.MainCity, false);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.TaskProgressWindow, false);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.MenuWindow, false);
        }
    }

    public void ShowSkill()
    {
        // An entry is still fading, so its tween completion will pull the next one.
        if(currSkill != null)
        {
            return;
        }

        // Nothing left to show: the completion event fires before the window closes and hides
        // itself.
        if (skillList.Count == 0)
        {
            HKEventSystem.getInstance().broadcastEvent(HKEventId.OnRemindMainCityExcuteOpenSkillFunctionsCompelte, null);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.SkillOpenWin, true);
            this.gameObject.SetActive(false);
            return;
        }
            

        this.gameObject.SetActive(true);
        currSkill = skillList[0];
        skillList.RemoveAt(0);

        // NGUI colour markup: the hex tag sets the text colour and "[-]" ends it.
        skillLaebl.text = "[f5e8d4]" + currSkill.skillName + "[-]";
        skillDescLabel.text = "[00e7a3]" + currSkill.skillDesc + "[-]";

        HKIconManager.SetImage(skillIcon, HKAtlasDefine.SKILL_ICON_New, currSkill.skillIcon, false);

        tweenWidget.alpha = 1;

        // Fades from fully opaque to 1/255 alpha over 1 second after a 2 second delay, so each
        // skill shows for about 3 seconds.
        TweenAlpha tween = TweenAlpha.Begin(tweenWidget.gameObject, 1, 1 / 255f);
        tween.from = 1;
        tween.delay = 2;
        EventDelegate.Add(tween.onFinished, OnTweenComplete);
    }

    void OnTweenComplete()
    {
        // UITweener.current is only set while a tweener fires its callbacks; removing the handler
        // stops it from piling up across entries.
        UITweener tween = UITweener.current;

        if (tween != null)
        {
            currSkill = null;
            EventDelegate.Remove(tween.onFinished, OnTweenComplete);
            ShowSkill();
        }
    }
}
