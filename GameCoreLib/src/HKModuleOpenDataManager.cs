using System.Collections.Generic;

/// <summary>
/// Tells whether a module is open to the player: a module opens at its unlock level in the
/// module-open table (a module without a row is always open). Newly opened modules wait in
/// waitShowEffectList until the menu has shown their unlock effect.
/// </summary>
public class HKModuleOpenDataManager : HKSingletonMonoBehaviour<HKModuleOpenDataManager>
{
    /// <summary>
    /// Whether the menu may play unlock effects now.
    /// </summary>
    public static bool AllowShowOpenEffect = true;

    public List<HKModuleDefine.moduleType> waitShowEffectList = new List<HKModuleDefine.moduleType>();

    /// <summary>
    /// True when the hero's level reaches the module's unlock level. With _prompt (a player's
    /// click) a closed module opens the lock tip (HKModuleLockTipWindow), which tells what unlocks it.
    /// </summary>
    public bool IsOpen(HKModuleDefine.moduleType _type, bool _prompt = false)
    {
        table_model_open row = DataBaseManager<HKModuleOpenManager, table_model_open>.GetInstance().GetModuleOpenDataByModuleId(_type);
        if (null == row)
        {
            return true;
        }
        var hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
        int level = null != hero ? hero.Data.level : 0;
        if (level >= row.unlock_level)
        {
            return true;
        }
        if (_prompt)
        {
            HKModuleLockTipWindow tip = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKModuleLockTipWindow>(HKUIDefine.WindowType.ModuleLockTipWindow);
            if (null != tip)
            {
                tip.SetData(_type);
            }
        }
        return false;
    }

    public bool IsOpen(System.Enum _type, bool _prompt = false)
    {
        return IsOpen((HKModuleDefine.moduleType)_type, _prompt);
    }

    /// <summary>
    /// The hero's level rose from _from to _to: each module unlocking in between opens, waits for
    /// its unlock popup, and the menu shows its button (HKMenuWindow.ShowFunctionButton, which
    /// holds the popup back while the level-up popup is open).
    /// </summary>
    public void OpenModulesByLevel(int _from, int _to)
    {
        foreach (table_model_open row in DataBaseManager<HKModuleOpenManager, table_model_open>.GetInstance().Data.Values)
        {
            if (row.unlock_level > _from && row.unlock_level <= _to)
            {
                if (!waitShowEffectList.Contains(row.moduleType))
                {
                    waitShowEffectList.Add(row.moduleType);
                }
                // The menu cleared this after the last unlock effect; new modules may show theirs.
                AllowShowOpenEffect = true;
                CatLib.App.Make<ElnoDex.IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Globle_MenuWindow_Show_Function_Button_Event, row.model_id);
                RemovePreview(row.moduleType);
            }
        }
    }

    /// <summary>
    /// The hero joined at _level: the modules it has already opened leave the function preview and
    /// the advance notice (no unlock popup for them).
    /// </summary>
    public void OpenedAtJoin(int _level)
    {
        foreach (table_model_open row in DataBaseManager<HKModuleOpenManager, table_model_open>.GetInstance().Data.Values)
        {
            if (row.unlock_level <= _level)
            {
                RemovePreview(row.moduleType);
            }
        }
    }

    /// <summary>
    /// An open module is no longer previewed (功能被解锁) nor announced (若模块开启 去除预告功能).
    /// </summary>
    private static void RemovePreview(HKModuleDefine.moduleType _type)
    {
        HKPreviewFunctionDataManager preview = HKSingletonMonoBehaviour<HKPreviewFunctionDataManager>.GetInstance();
        preview.DeleteOpenedModule(_type);
        preview.RemoveAdvanceNotice(_type);
    }

    /// <summary>
    /// Asks the menu again for the unlock popup of the newest module waiting (the one the level
    /// rise that just ended opened), once the window that held it back (the level-up popup) is gone.
    /// </summary>
    public void ShowWaitModule()
    {
        if (waitShowEffectList.Count > 0)
        {
            CatLib.App.Make<ElnoDex.IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Globle_MenuWindow_Show_Function_Button_Event, (int)waitShowEffectList[waitShowEffectList.Count - 1]);
        }
    }

    /// <summary>
    /// The menu has shown the module's unlock effect: it no longer waits.
    /// </summary>
    public void UnLockModule(HKModuleDefine.moduleType _type)
    {
        waitShowEffectList.Remove(_type);
    }
}
