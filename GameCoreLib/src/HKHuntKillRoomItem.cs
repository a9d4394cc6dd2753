/*
 * One room slot's portrait: SetData stores the role model and shows its job's head icon, and
 * SetRoleDead swaps that icon for the dead sprite.
 */
using UnityEngine;

public class HKHuntKillRoomItem : MonoBehaviour
{
	public HKHuntKillDefine.HuntKillRoom huntKillRoom;
	public UISprite spriteHeadIco;
	public UISprite spriteDead;
	public HKHuntKillRoleModel currRoomItemModel;

	public void SetData(HKHuntKillRoleModel _model)
	{
		this.currRoomItemModel = _model;
		HKIconManager.SetImage(this.spriteHeadIco, HKAtlasDefine.COMMON_ICON_N, HKIconDefine.getHeadIconByOcc(_model.job), false);
		this.SetRoleDead(_model.isDead);
	}

	public void SetRoleDead(bool isDead)
	{
		// Writes to the stored model, so SetData must run first; the model's isDead stays in step
		// with the sprites.
		this.currRoomItemModel.isDead = isDead;
		this.spriteHeadIco.gameObject.SetActive(!isDead);
		this.spriteDead.gameObject.SetActive(isDead);
	}
}
