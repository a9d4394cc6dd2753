/*
 * Shows one slot of the match lineup: the hero's head icon and name when given a model, or a
 * placeholder when not. A click on the placeholder is forwarded to the OnAddHeroClick delegate,
 * which the owning match window subscribes to in its Awake.
 */
using UnityEngine;

public class HKHuntKillMatchItem : MonoBehaviour
{
	public delegate void OnAddHeroClickDelegate();

	public int index;
	/// <summary>
	/// 英雄的唯一Id
	/// </summary>
	public int heroId;
	public GameObject heroObj;
	public UISprite spriteHeadIco;
	public UILabel labelName;
	public GameObject noHeroObj;
	public OnAddHeroClickDelegate OnAddHeroClick;

	private void Awake()
	{
		UIEventListener.Get(this.noHeroObj).onClick += OnNoHeroObjClick;
	}

	private void OnNoHeroObjClick(GameObject go)
	{
		if (go == this.noHeroObj)
		{
			this.OnAddHeroClick();
		}
	}

	public void SetData(HKHuntKillRoleModel model)
	{
		bool flag = model == null;
		this.heroObj.gameObject.SetActive(!flag);
		this.noHeroObj.gameObject.SetActive(flag);
		if (flag)
		{
			// Zero marks the slot as free, and the match window's AddHeroItem searches for exactly
			// that value.
			this.heroId = 0;
		}
		else
		{
			this.heroId = model.heroId;
			HKIconManager.SetImage(this.spriteHeadIco, HKAtlasDefine.COMMON_ICON_N, HKIconDefine.getHeadIconByOcc(model.job), false);
			this.labelName.text = model.name;
		}
	}
}
