/*
 * Builds a trial result model from battle data and opens the result window with it.
 * SetShilianResultWin stores the model in ResultShiLianModel. It shows the window at once when the
 * type is 0, and otherwise only if ReusltShilian_clientMovieOver is already true. In that second
 * case a later ShowShilianResultWin call displays the stored model. ShowResultWin opens the result
 * window and passes it the result type and model.
 */
using System.Collections.Generic;
using UnityEngine;
using GameCoreLib;

public class HKResultManager : HKSingletonMonoBehaviour<HKResultManager>
{
	public HKResultShiLianModel ResultShiLianModel;
	//当前时试炼界面是否表现完毕
	public bool ReusltShilian_clientMovieOver = false;

	public HKResultManager()
	{
	}

	#region HKUIYuhunResult试炼界面相关函数
	/// <summary>
	/// 设置试炼的结果界面
	/// </summary>
	/// <param name="_shilianModelId">Shilian model identifier.</param>
	/// <param name="_type">Type.</param>
	/// <param name="_time">Time.</param>
	/// <param name="_currBo">Curr bo.</param>
	/// <param name="_exp">Exp.</param>
	/// <param name="_dropDic">Drop dic.</param>
	public void SetShilianResultWin(int _shilianModelId, int _type, int _time, int _currBo, int _exp, Dictionary<int, int> _dropDic)
	{
		ResultShiLianModel = new HKResultShiLianModel ();
		// A _type of 0 maps to winType 1 (success), and any other value maps to 2 (failure).
		ResultShiLianModel.winType = ((_type != 0) ? 2 : 1);
		ResultShiLianModel.time = _time;
		ResultShiLianModel.currBo = _currBo;
		ResultShiLianModel.maxBo = DataBaseManager<HKShilianMonsterRandomManager, table_shilian_monster_random>.GetInstance().GetMaxBoForShilianId(_shilianModelId);
		ResultShiLianModel.exp = _exp;
		ResultShiLianModel.dropItems = _dropDic;

		if (_type == 0 || ReusltShilian_clientMovieOver)
		{
			ShowShilianResultWin();
		}
	}

	public void ShowShilianResultWin()
	{
		if (ResultShiLianModel != null)
		{
			ShowResultWin(HKUIResultDefine.ResultType.ShiLian, ResultShiLianModel);
		}
	}

	public void ShowResultWin(HKUIResultDefine.ResultType _resultType, HKResultModelBase _model)
	{
		HKUIResultWindow win = HKUIManager.GetInstance().OpenWindow<HKUIResultWindow> (HKUIDefine.WindowType.ResultWindow, false);
		win.ShowResult (_resultType, _model);
	}
	#endregion
}
