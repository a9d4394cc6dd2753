using UnityEngine;
using GameCoreLib;

public class HKUIResultVictory : MonoBehaviour
{
	public ParticleSystem vectoryEffect;
	//失败物体
	public GameObject failObj;
	//失败Title Label
	public UILabel labelTitle;

	public HKUIResultVictory()
	{
	}

	/// <summary>
	/// 设置数据，默认输出标题为"成功"或"失败"
	/// </summary>
	/// <param name="_win">If set to <c>true</c> _win.</param>
	public void SetData(bool _win)
	{
		// Default titles are "Victory" and "Defeat".
		SetData (_win, _win ? "Victory" : "Defeat");
	}

	/// <summary>
	/// 设置数据
	/// </summary>
	/// <param name="_win">If set to <c>true</c> _win.</param>
	/// <param name="_labelTitle">Label title.</param>
	public void SetData(bool _win, string _labelTitle)
	{
		// The fail object shows only on defeat; effect and sound run only on a win.
		failObj.SetActive (!_win);
		//成功的特效
		HKUIManager.GetInstance().PlayUIEffect(vectoryEffect, _win, false);
		//音效控制
		if (_win)
		{
			HKAudio.Play ("Sound_UI_GuanQia_Victory", 1f);
		}

		labelTitle.text = _labelTitle;

		//默认关掉
		labelTitle.gameObject.SetActive (false);
	}
}
