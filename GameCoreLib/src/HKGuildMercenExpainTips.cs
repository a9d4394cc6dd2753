/*
 * Explanation popup for the donation window: SetData shows it, and a click on its background hides
 * it again.
 */
using System;
using UnityEngine;
using XLua;

public class HKGuildMercenExpainTips : MonoBehaviour
{
	public GameObject closeBGObj;

	public UILabel labelExplainDesc;

	private void Start()
	{
		UIEventListener.Get(this.closeBGObj).onClick = (UIEventListener.VoidDelegate)Delegate.Combine(UIEventListener.Get(this.closeBGObj).onClick, new UIEventListener.VoidDelegate(this.OnCloseClick));
	}

	public void SetData()
	{
		// The text is loaded from the description table only while the label is empty, so later
		// opens reuse it.
		if (this.labelExplainDesc.text.Length == 0)
		{
			this.labelExplainDesc.text = DataBaseManager<HKModelDescModelManager, table_model_desc>.GetInstance().GetContent_i18nById(CommonTools.ModelDescEnum.GuildMercenHunDonate);
		}
		base.gameObject.SetActive(true);
	}

	private void OnCloseClick(GameObject go)
	{
		base.gameObject.SetActive(false);
	}
}
