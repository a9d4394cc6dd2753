/*
 * Fills one matched team member's head icon, which is chosen by occupation, and their name and
 * power from the avatar data. _data, its avatar and all three widgets must be non-null.
 */
using UnityEngine;

/// <summary>
/// 组队匹配成功界面里的一名队员(头像、名字、战力)
/// </summary>
public class HKTeamMatchPlayerItem : MonoBehaviour
{
    public UISprite spriteHead;
    public UILabel labelName;
    public UILabel labelPower;

    public void SetItemData(HKUITeamInfoPlayerModel _data)
    {
        HKPlayerAvatarVo vo = _data.playerAvtarVo;
        HKIconManager.SetImage(spriteHead, HKAtlasDefine.COMMON_ICON_N, HKIconDefine.getHeadIconByOcc(vo.occ_id), false);
        labelName.text = vo.name_i18n;
        labelPower.text = vo.power.ToString();
    }
}
