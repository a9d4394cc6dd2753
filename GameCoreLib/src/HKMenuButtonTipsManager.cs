using System.Collections.Generic;

/// <summary>
/// The bubble texts waiting on the city menu buttons, by module ("Chest available", "God Brawl
/// unlocked"): a text is added once, removed by itself or with all its module's texts.
/// </summary>
public class HKMenuButtonTipsManager : HKSingletonMonoBehaviour<HKMenuButtonTipsManager>
{
    private Dictionary<HKModuleDefine.moduleType, List<string>> tips = new Dictionary<HKModuleDefine.moduleType, List<string>>();

    public void AddTipsByType(HKModuleDefine.moduleType _moduleType, string _tip)
    {
        List<string> list;
        if (!tips.TryGetValue(_moduleType, out list))
        {
            list = new List<string>();
            tips.Add(_moduleType, list);
        }
        if (!list.Contains(_tip))
        {
            list.Add(_tip);
        }
    }

    /// <summary>
    /// Removes one text of the module; a null text removes them all.
    /// </summary>
    public void RemoveTipsByType(HKModuleDefine.moduleType _moduleType, string _tip)
    {
        List<string> list;
        if (!tips.TryGetValue(_moduleType, out list))
        {
            return;
        }
        if (null == _tip)
        {
            list.Clear();
        }
        else
        {
            list.Remove(_tip);
        }
        if (list.Count == 0)
        {
            tips.Remove(_moduleType);
        }
    }

    /// <summary>
    /// Closes every bubble: no text waits any more.
    /// </summary>
    public void CloseShowTips()
    {
        tips.Clear();
    }
}
