/*
 * List row that displays one HKContactsData contact with its name, level, an optional VIP label, a
 * "CP" value and a job-based head icon, and that passes clicks to the list's onItemClick handler.
 */
using GameCoreLib;
using LitJson;
using UnityEngine;
using XLua;

[Hotfix]
public class HKContactsItem : BaseListItem
{
    public UISprite headIcon;
    public UILabel nameLabel;
    public UILabel vipLabel;
    public UILabel gsLabel;

    public UILabel levelLabel;

    public UISprite msgTipSp;

    public HKContactsData data;

    public override void OnSetItemData(int index, object obj)
    {
        base.OnSetItemData(index, obj);
        // The cast requires each list entry to be an HKContactsData; any other type throws
        // InvalidCastException.
        SetData((HKContactsData)obj);
    }

    public void SetData(HKContactsData _data)
    {
        data = _data;

        nameLabel.text = data.player_name;
        levelLabel.text = data.player_level.ToString();

        // The name label sits at x -13 when the VIP label is shown and at x -66 when it is hidden;
        // its y position is kept.
        if (data.vipLevel > 0)
        {
            vipLabel.gameObject.SetActive(true);
            vipLabel.text = data.vipLevel.ToString();
            nameLabel.transform.localPosition = new Vector3(-13, nameLabel.transform.localPosition.y, 0);
        }
        else
        {
            vipLabel.gameObject.SetActive(false);
            nameLabel.transform.localPosition = new Vector3(-66, nameLabel.transform.localPosition.y, 0);
        }

        // The "CP : " prefix gets its own color tag, which is nested inside an outer color tag
        // that wraps the gs value.
        string pre = string.Format("[{0}]{1}[-]", HKFontColorDefine.H_99ADE5, "CP : ");
        gsLabel.text = string.Format("[{0}]{1}{2}[-]", HKFontColorDefine.H_E9E5B9, pre, data.player_gs);

        string heroIconName = HKIconDefine.getHeadIconByOcc((int)data.player_job);
        HKIconManager.SetImage(headIcon, HKAtlasDefine.COMMON_ICON_N, heroIconName, false);
    }

    private void OnClick()
    {
        // The selection sound plays even when no click handler is set.
        HKAudioCommon.playSelected();

        if (onItemClick != null)
        {
            onItemClick(this);
        }
    }
}
