/*
 * Fills the trial result panel from an HKResultShiLianModel and registers its parts as show
 * entries with the parent HKUIResultWindow. init must run before SetData, because both use
 * parentWin; init also asks the window to close itself after 15 seconds. SetData writes the title,
 * duration, wave count, experience and drop rewards, then calls ResetObjs.
 */
using UnityEngine;

//得分为蓝
//全员死亡为红

public class HKUIResultShiLian : MonoBehaviour, HKUIResultInterface
{

	//父窗口
	private HKUIResultWindow parentWin;

	//时间标签
	public UILabel labelTimeName;
	//时间
	public UILabel labelTime;

	//膜拜标签
	public UILabel labelBoName;
	//膜拜
	public UILabel labelBo;

	public UILabel labelRewardName;
	//经验奖励
	public UILabel labelReward;

	public UILabel labelGridRewardName;
	//物品奖励
	public UIGrid gridReward;

	public HKUIResultShiLian()
	{
	}

	/// <summary>
	/// 初始化
	/// </summary>
	/// <param name="_win">Win.</param>
	public void init(HKUIResultWindow _win)
	{
		parentWin = _win;
		SetAutoClose ();
	}

	/// <summary>
	/// 设置数据
	/// </summary>
	/// <param name="_model">Model.</param>
	public void SetData(HKResultModelBase _model)
	{
		// The cast throws InvalidCastException if any other model type is passed.
		HKResultShiLianModel model = (HKResultShiLianModel)_model;

		parentWin.resultVictory.SetData(true, (model.winType == 1) ? "Clear" : "Result");

		labelTimeName.text = "Battle Duration";
		labelTime.text = CommonTools.GetResultStr(model.time);

		labelBoName.text = "Challenge Data:";
		// The current count uses cyan on success (winType 1) and red otherwise, matching the
		// header notes.
		string currBoColor = (model.winType == 1) ? "00f6ff" : "ff0000";
		// Format arguments are {0} colour, {1} current, {2} max and {3} a caption. For example,
		// success with 3 of 5 gives the caption, then [00f6ff][00f6ff]3[-]/5[-].
		labelBo.text = string.Format("[B5C9E5]{3}[-]   [00f6ff][{0}]{1}[-]/{2}[-]", currBoColor, model.currBo, model.maxBo, "Challenge Rewards:");

		labelRewardName.text = "Challenge Rewards:";
		labelReward.text = model.exp.ToString ();

		labelGridRewardName.text = "Loot:";
		parentWin.ShowRewardItems (gridReward, model.dropItems);

		ResetObjs ();
	}

	/// <summary>
	/// 重新设置物体显示
	/// </summary>
	public void ResetObjs()
	{
		// Entries are added title first, then each caption before its value; only the value labels
		// request an effect.
		parentWin.AddShowObj (new HKResultShowModel (parentWin.resultVictory.gameObject, false, null));

		parentWin.AddShowObj(new HKResultShowModel(labelTimeName.gameObject, false, null));
		parentWin.AddShowObj(new HKResultShowModel(labelTime.gameObject, true, null));

		parentWin.AddShowObj(new HKResultShowModel(labelBoName.gameObject, false, null));
		parentWin.AddShowObj(new HKResultShowModel(labelBo.gameObject, true, null));

		parentWin.AddShowObj(new HKResultShowModel(labelRewardName.gameObject, false, null));
		parentWin.AddShowObj(new HKResultShowModel(labelReward.gameObject, true, null));

		parentWin.AddShowObj(new HKResultShowModel(labelGridRewardName.gameObject, false, null));
		parentWin.AddShowForRewardItems (gridReward.transform);
	}

	/// <summary>
	/// 设置自动关闭
	/// </summary>
	public void SetAutoClose()
	{
		parentWin.SetAutoClose (true, 15.0f);
	}
}
