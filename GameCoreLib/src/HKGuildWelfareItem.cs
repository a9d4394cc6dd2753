/*
 * List row for one guild member, filled through OnSetItemData with a GuildManageItemModel. A null
 * entry hides the row and skips the base call. Otherwise InitWityItem writes the member's head
 * icon, name, grade, VIP, contribution, fighting number, place and totals into the labels.
 */
using UnityEngine;

public class HKGuildWelfareItem : BaseListItem
{
    public UISprite spriteIcon;
    public UILabel labelName;
    public UILabel labelGrade;
    public UILabel labelVIP;
    public UILabel labelFightingNum;
    public UILabel labelGongxian;
    public UILabel labelPlace;
    public UILabel labelPlacePlus;
    public UILabel labelRewardAllNum;

    public override void OnSetItemData(int index, object obj)
    {
        gameObject.SetActive(obj != null);
        if (obj == null)
        {
            return;
        }
        InitWityItem(obj as GuildManageItemModel);
        base.OnSetItemData(index, obj);
    }

    public void InitWityItem(GuildManageItemModel _model)
    {
        string mHeadID = HKIconDefine.getHeadIconByOcc(_model.job);
        HKIconManager.SetImage(spriteIcon, HKAtlasDefine.COMMON_ICON_N, mHeadID);
        labelName.text = _model.MemberName;
        labelGrade.text = _model.grade.ToString();
        labelVIP.text = _model.vipGrade.ToString();
        // Contribution is formatted by CommonTools.ItemValueFormat instead of ToString, and
        // HKGuildNetData turns place into text.
        labelGongxian.text = CommonTools.ItemValueFormat(_model.gongxian);
        labelFightingNum.text = _model.fightNum.ToString();
        labelPlace.text = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().GetPlaceByType(_model.place);
        labelPlacePlus.text = _model.placePlus.ToString();
        labelRewardAllNum.text = _model.rewardAllNum.ToString();
    }
}
