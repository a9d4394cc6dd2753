/*
 * Fills one member slot of a mercen group from a mercen id. If the mercen is owned, its star
 * marker shows, and the icon stays in colour only when its server star reaches the group's
 * required star. Otherwise the spell model is shown with the description marker and a darkened
 * icon.
 */
using UnityEngine;

public class HKUIMercenGroupMercenItem : MonoBehaviour
{
	public HKUIMercenItem item;

	public GameObject spriteStarObj;

	public GameObject ClickDescObj;

	private table_mercen_model currData;

	public void SetData(int _id, int _haveStar)
	{
		var flag1 = false;
		var flag2 = false;
		var data = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetMercenBaseDataByMercenId(_id);
		if (data != null)
		{
			currData = data.model;
			item.SetData(data);
			flag1 = true;
			// Both flags stay false for an unowned mercen, so its icon is always darkened.
			flag2 = data.starServer >= _haveStar;
		}
		else
		{
			table_mercen_model mercenSpellModel = DataBaseManager<HKMercenModelManager, table_mercen_model>.GetInstance().GetMercenSpellModel(_id);
			currData = mercenSpellModel;
			item.SetData(mercenSpellModel, null);
			flag1 = false;
		}
		spriteStarObj.SetActive(flag1);
		ClickDescObj.SetActive(!flag1);
		CommonTools.SetSpriteBlack(item.spriteIcon, !flag2);
	}

	private void OnClick()
	{
		// Needs SetData to have run first, since currData is only set there.
		CommonTools.ShowItemFromTip(currData.chip, 1, HKUIDefine.WindowType.MercenGroupWindow);
	}
}
