/*
 * Renders one row of the damage ranking: rank number, name, formatted damage, progress bar and a
 * first-place tag; list callbacks pass a null model to hide the row.
 */
using UnityEngine;

public class HKUITeamSceneHurtItem : BaseListItem
{
    public UILabel labelRankingNum;
    public UILabel labelName;
    public UILabel labelHurt;
    public UISlider silderProgress;
    public GameObject tagObj;
    public GameObject noRankMsgObj;

	public override void OnSetItemData(int index, object obj) {
         this.gameObject.SetActive(obj!=null);
		if (obj == null) {
			return;
        }
        InitWityItem(obj as HKUITeamSceneHurtItemModel);
        base.OnSetItemData(index, obj);
	}

	public void InitWityItem(HKUITeamSceneHurtItemModel _model)
	{
		SetData(_model);
	}

	/// <summary>
	/// With noRankMsgObj present, type 0 shows only the rank and an empty bar and leaves name and
	/// damage as they were; without it, type 0 falls through. Type 1 shows the leader's name alone;
	/// any other type appends "Team".
	/// </summary>
	public void SetData(HKUITeamSceneHurtItemModel _model)
	{
        labelRankingNum.text = _model.rankingNum.ToString();

        if(null!= noRankMsgObj)
        {
             noRankMsgObj.gameObject.SetActive(_model.type!=0);
             if(_model.type == 0)
             {
                  silderProgress.value = 0;
                  return;
             }
        }

        if(_model.type == 1)
        {
            labelName.text = _model.teamLeaderName;
        }
        else
        {
            labelName.text = string.Format("{0}{1}",_model.teamLeaderName,"Team");
        }


        labelHurt.text = CommonTools.ItemValueFormat(_model.hurtNum);
        silderProgress.value = _model.progress;
        if(null!= tagObj)
        {
             tagObj.SetActive(_model.rankingNum==1);
        }
       
	}
}
