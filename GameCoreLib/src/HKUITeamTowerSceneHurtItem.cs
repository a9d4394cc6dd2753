/*
 * List item for one row of a team tower scene damage ranking, showing rank, name and formatted
 * damage.
 */
using DG.Tweening;
using GameCoreLib;
using UnityEngine;


public class HKUITeamTowerSceneHurtItem : BaseListItem
{
    [SerializeField]
    [IsProperty]
    public UILabel labelRankingNum;
    [SerializeField]
    [IsProperty]
    public UILabel labelName;
    [SerializeField]
    [IsProperty]
    public UILabel labelHurt;


    public override void OnSetItemData(int index, object obj)
    {
        // Null data hides the row and returns before the base class sees the data. Otherwise the
        // row is filled first and the base handler runs afterwards.
        base.gameObject.SetActive(obj != null);
        if (obj == null)
        {
            return;
        }
        this.InitWityItem(obj as HKTeamTowerSceneHurtItem);
        base.OnSetItemData(index, obj);
    }

    public void InitWityItem(HKTeamTowerSceneHurtItem _model)
    {
        this.SetData(_model);
    }

    public void SetData(HKTeamTowerSceneHurtItem _model)
    {
        this.labelRankingNum.text = _model.rankingNum.ToString();
        this.labelName.text = _model.name;
        // The damage number is shown through CommonTools.ItemValueFormat, not as its raw value.
        this.labelHurt.text = CommonTools.ItemValueFormat(_model.hurtNum);
    }
}
