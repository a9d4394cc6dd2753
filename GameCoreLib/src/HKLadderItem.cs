using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One opponent slot of the ladder window: rank, name, level, power, the opponent's model and a
/// fight button that raises OnFightBtnClick.
/// </summary>
public class HKLadderItem : MonoBehaviour
{
    public delegate void OnFightBtnClickDelegate(HKLadderItem _item);

    public UILabel rankLabel;
    public UILabel nameLabel;
    public UILabel levelLabel;
    public UILabel powerLabel;
    public UIButton fightBtn;

    /// <summary>
    /// Parent of the opponent's model.
    /// </summary>
    public Transform avatarRoot;

    public OnFightBtnClickDelegate OnFightBtnClick = null;

    /// <summary>
    /// The opponent shown; null for an empty slot.
    /// </summary>
    public HKLadderVo data;

    /// <summary>
    /// The model shown under avatarRoot, taken from the window's cache (keyed by occupation).
    /// </summary>
    private GameObject avatarGo;
    private int avatarOcc;

    void Awake()
    {
        if (fightBtn != null)
        {
            EventDelegate.Add(fightBtn.onClick, OnFightClick);
        }
    }

    /// <summary>
    /// Shows _data. The model shown before goes back to _avatarCache, and one cached for the new
    /// opponent's occupation, if any, is taken from it. Null data clears the slot.
    /// </summary>
    public void SetData(HKLadderVo _data, Dictionary<int, List<GameObject>> _avatarCache)
    {
        data = _data;
        ReleaseAvatar(_avatarCache);
        if (_data == null || _data.playerInfo == null)
        {
            SetLabel(rankLabel, string.Empty);
            SetLabel(nameLabel, string.Empty);
            SetLabel(levelLabel, string.Empty);
            SetLabel(powerLabel, string.Empty);
            return;
        }
        HKPlayerAvatarVo info = _data.playerInfo;
        SetLabel(rankLabel, _data.ranking.ToString());
        SetLabel(nameLabel, info.name_i18n);
        SetLabel(levelLabel, string.Format("Lv. {0}", info.level));
        SetLabel(powerLabel, info.power.ToString());

        List<GameObject> cached;
        if (_avatarCache != null && avatarRoot != null && _avatarCache.TryGetValue(info.occ_id, out cached) && cached.Count > 0)
        {
            avatarGo = cached[cached.Count - 1];
            cached.RemoveAt(cached.Count - 1);
            avatarOcc = info.occ_id;
            avatarGo.transform.parent = avatarRoot;
            avatarGo.transform.localPosition = Vector3.zero;
            avatarGo.SetActive(true);
        }
    }

    void ReleaseAvatar(Dictionary<int, List<GameObject>> _avatarCache)
    {
        if (avatarGo == null)
        {
            return;
        }
        avatarGo.SetActive(false);
        if (_avatarCache != null)
        {
            List<GameObject> cached;
            if (!_avatarCache.TryGetValue(avatarOcc, out cached))
            {
                cached = new List<GameObject>();
                _avatarCache[avatarOcc] = cached;
            }
            cached.Add(avatarGo);
        }
        avatarGo = null;
    }

    static void SetLabel(UILabel _label, string _text)
    {
        if (_label != null)
        {
            _label.text = _text;
        }
    }

    void OnFightClick()
    {
        if (OnFightBtnClick != null)
        {
            OnFightBtnClick(this);
        }
    }
}
