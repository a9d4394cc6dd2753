/*
 * Shows one team slot. A filled slot shows the head icon, name, level and leader mark from its
 * HKUITeamInfoPlayerModel; a null model shows the empty look. Clicks on a filled slot go to
 * OnAvatarClick.
 */
using UnityEngine;

/// <summary>
/// 队伍界面里的一个队员位置；没有队员时显示空位
/// </summary>
public class HKUITeamInfoPlayerItem : MonoBehaviour
{
    public delegate void OnAvatarClickDelegate(HKUITeamInfoPlayerModel _model);

    /// <summary>
    /// 点击有队员的头像时调用
    /// </summary>
    public OnAvatarClickDelegate OnAvatarClick;

    public UISprite spriteHead;
    public UILabel labelName;
    public UILabel labelLevel;
    /// <summary>
    /// 队长标记
    /// </summary>
    public GameObject leaderIcon;
    /// <summary>
    /// 有队员时显示
    /// </summary>
    public GameObject playerObj;
    /// <summary>
    /// 空位时显示
    /// </summary>
    public GameObject emptyObj;

    private HKUITeamInfoPlayerModel currData;

    /// <summary>
    /// 第_index个位置的队员，null为空位
    /// </summary>
    public void SetData(HKUITeamInfoPlayerModel _data, int _index)
    {
        currData = _data;
        // Exactly one of the player and empty objects is active.
        playerObj.SetActive(currData != null);
        emptyObj.SetActive(currData == null);
        if (currData != null)
        {
            // The head icon is picked by the player's occupation id.
            HKIconManager.SetImage(spriteHead, HKAtlasDefine.COMMON_ICON_N, HKIconDefine.getHeadIconByOcc(currData.playerAvtarVo.occ_id), false);
            labelName.text = currData.playerAvtarVo.name_i18n;
            labelLevel.text = string.Format("Lv.{0}", currData.playerAvtarVo.level);
        }
        // This also runs for empty slots, so a slot that becomes empty loses its leader mark.
        SetLearderIcon();
    }

    public HKUITeamInfoPlayerModel GetData()
    {
        return currData;
    }

    /// <summary>
    /// 按队员的isLeader显示队长标记
    /// </summary>
    public void SetLearderIcon()
    {
        leaderIcon.SetActive(currData != null && currData.isLeader);
    }

    /// <summary>
    /// Reached through NGUI's click message; with no player or no listener the click does nothing.
    /// </summary>
    private void OnClick()
    {
        if (currData != null && OnAvatarClick != null)
        {
            OnAvatarClick(currData);
        }
    }
}
