/*
 * One portrait card showing a player's head icon by class, name, level and VIP level. It is filled
 * either from a team member model, which also sets HP and records the player id, or from the
 * boss's top damage dealer, which sets neither.
 */
using UnityEngine;

public class HKUITeamSceneTeamItem : MonoBehaviour
{
    public UISprite spriteHead;
    public UILabel labelName;
    public UILabel labelLevel;
    public UILabel labelVIP;
    public UISlider sliderHP;

    /// <summary>
    /// Stays 0 until the team member overload runs, and the other overload keeps the last value.
    /// </summary>
    private int currPlayerId;
    

    public void SetData(HKUITeamInfoPlayerModel _data)
    {
        currPlayerId = _data.playerAvtarVo.id;

        if (null != spriteHead)
        {
            HKIconManager.SetImage(spriteHead, HKAtlasDefine.COMMON_ICON_N, HKIconDefine.getHeadIconByOcc(_data.playerAvtarVo.occ_id), false);
        }
        labelName.text = _data.playerAvtarVo.name_i18n;
        labelLevel.text = string.Format("Lv.{0}", _data.playerAvtarVo.level);
        labelVIP.text = _data.playerAvtarVo.vip_level.ToString();

        ChangeHP(_data.hpProgress);
    }

    public void SetData(HKUITeamSceneMaxHurtPlayer _data)
    {
        if (null != spriteHead)
        {
            HKIconManager.SetImage(spriteHead, HKAtlasDefine.COMMON_ICON_N, HKIconDefine.getHeadIconByOcc(_data.occ), false);
        }

        labelName.text = _data.name;
        labelLevel.text = string.Format("Lv.{0}", _data.level);
        labelVIP.text = _data.vipLevel.ToString();
    }

    /// <summary>
    /// No-op when the card has no HP slider, so cards without one can still take member data.
    /// </summary>
    public void ChangeHP(float _f)
    {
        if (null != sliderHP)
        {
            sliderHP.value = _f;
        }
    }

    public int GetCurrPlayerId()
    {
        return currPlayerId;
    }
}
