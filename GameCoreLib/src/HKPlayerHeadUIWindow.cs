using System.Collections.Generic;
using GameCoreLib;
using UnityEngine;

/// <summary>
/// The head panel of a fight scene (King of War, Battle of the Abyss): the player's name, level and
/// HP bar, and optionally a second sprite (the current target). It follows the sprites each frame.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.PlayerHeadUIWindow, LayerType = WindowLayerType.Permanent)]
public class HKPlayerHeadUIWindow : HKUIWindowBase
{
    public UILabel nameLabel;
    public UILabel levelLabel;
    public UISlider hpSlider;
    public GameObject targetObj;
    public UILabel targetNameLabel;
    public UISlider targetHpSlider;

    private HKSpriteL player;
    private HKSpriteL target;

    /// <summary>
    /// Shows _player, and _target when _showTarget is set and a target is given.
    /// </summary>
    public void setPlayerData(HKSpriteL _player, HKSpriteL _target = null, bool _showTarget = false)
    {
        player = _player;
        target = _showTarget ? _target : null;
        if (targetObj != null) targetObj.SetActive(target != null);
        Refresh();
    }

    private void Update()
    {
        Refresh();
    }

    private void Refresh()
    {
        if (player != null && player.Data != null)
        {
            if (nameLabel != null) nameLabel.text = player.Data.m_name;
            if (levelLabel != null) levelLabel.text = player.Data.level.ToString();
            if (hpSlider != null) hpSlider.value = HpRate(player.Data);
        }
        if (target != null && target.Data != null)
        {
            if (targetNameLabel != null) targetNameLabel.text = target.Data.m_name;
            if (targetHpSlider != null) targetHpSlider.value = HpRate(target.Data);
        }
    }

    private static float HpRate(HKSpriteData _data)
    {
        return _data.hp_max > 0 ? Mathf.Clamp01((float)_data.HP / _data.hp_max) : 0f;
    }
}
