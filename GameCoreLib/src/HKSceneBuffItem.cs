/*
 * Reacts to the hero touching a scene buff. A living hero entering the trigger sends a touch
 * request with this id, then at once plays the death effect and sound on the client. The object is
 * then marked dead, so later triggers are ignored. SetData clears that flag, so a pooled object
 * can fire again after reuse.
 */
using UnityEngine;
using XLua;

public class HKSceneBuffItem : MonoBehaviour
{

	public int id;
	public string deadEffect;
	public bool isDead;//控制只有一次
	public void SetData(int _id)
	{
		id = _id;
		deadEffect = "FX/CH/COM/FX_CH_Com_Huoxing_A";
		isDead = false;
	}
	//触发
	void OnTriggerEnter(Collider _collision)
	{
		if (isDead) {//已经死亡了,就不管了
			return;
		}
		// Colliders without HKPlayerL, and dead players, are skipped. The next check keeps only
		// the hero, by comparing data ids.
		HKPlayerL spriteL = _collision.gameObject.GetComponent<HKPlayerL>();
		if (null == spriteL || spriteL.IsDead()) {
			
			return;
		}
		if (spriteL.Data.id != HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.id) {
			return;//非主角不能碰撞哦
		}
		HKRequestManager.getInstance().ReqTouchBuff (id);
		Dead (spriteL);
	}

	public void Dead(HKSpriteL _spriteL)
	{
		PlayDeadEffct ();
		// From here on, OnTriggerEnter returns at once until SetData runs again.
		isDead = true;
		HKAudio.Play ("Sound_at_SceneTrap_JiTan_2", 1);//播放音效
		DestoryBuff ();//这个完全服务器请求回调后广播处理更安全,但是客户端表现就会有延迟感了要

	}
	/// <summary>
	/// 摧毁这个buff
	/// </summary>
	public void DestoryBuff()
	{
		
	}
	public void PlayDeadEffct()
	{
		if (string.IsNullOrEmpty (deadEffect)) {
			return;
		}

		HKEffectDataBase effectData = new HKEffectDataBase();
		effectData.path = deadEffect;
		effectData.effectBindPosType = EffectBindPosType.None;
		effectData.IsRelativelyCoordinate = true;
		HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(effectData, this.gameObject);
	}


}
