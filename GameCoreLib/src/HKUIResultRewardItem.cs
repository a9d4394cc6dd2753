/*
 * Drives one reward slot in the result window. SetData fills the item and its count, then disables
 * its 2D collider so it takes no clicks. ShowIntoPar plays the fly-in effect and a hit sound after
 * a delay.
 */
using UnityEngine;
using GameCoreLib;

public class HKUIResultRewardItem : MonoBehaviour
{
	public HKUIItem item;
	//物品飞入效果
	public ParticleSystem intoPar;

	public HKUIResultRewardItem()
	{
	}

	public void SetData(int _itemId, int _num)
	{
		item.SetData(_itemId, CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.ResultWindow).SetItemCountAlone(_num, false);
		ChangeUIItemCollider(false);
	}

	/// <summary>
	/// 物品飞入
	/// </summary>
	/// <param name="_delayTime">Delay time.</param>
	public void ShowIntoPar(float _delayTime)
	{
		if (null != intoPar)
		{
			vp_Timer.In(_delayTime, () => 
			{
				// The effect is switched off and then on, so a fresh play begins even if it was
				// already running.
				HKUIManager.GetInstance().PlayUIEffect(intoPar, false, false);
				HKUIManager.GetInstance().PlayUIEffect(intoPar, true, false);
				HKAudio.Play("Sound_UI_Item_Punch", 1f);
			}, null);
		}
	}

	/// <summary>
	/// 改变碰撞器是否有效
	/// </summary>
	/// <param name="_b">If set to <c>true</c> b.</param>
	public void ChangeUIItemCollider(bool _b)
	{
		// Expects a Collider2D on the item's object; GetComponent returns null without one.
		item.GetComponent<Collider2D>().enabled = _b;
	}
}
