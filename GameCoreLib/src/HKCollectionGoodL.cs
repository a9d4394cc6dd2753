/*
 * Sets up a collectable scene object from its table row: SetData registers a UI with the
 * collection manager and can play a spawn effect. Dead plays the row's configured sound and
 * effect, then waits clear_time before asking the manager to remove the object. A click sends a
 * collection request by id. SetData must run before Dead or GetCurrData, since currData starts out
 * null.
 */
using UnityEngine;
using XLua;

///<summary>
///资源收集管理
///</summary>
public class HKCollectionGoodL:HKSceneSeekGoods
{
	public bool isClientBuild;
	public HKCollectionGoodUI ui;

	/// <summary>
	/// Resets isClientBuild to false and keeps the UI handle that SafeDestory later releases.
	/// </summary>
	public void SetData(string _id,table_collection_item _data){
		base.Init (_id);
		this.currData = _data;
		isClientBuild = false;
		ui = HKSingletonMonoBehaviour<HKCollectionGoodDataManager>.GetInstance ().AddCollectionUI (this);

		if (!string.IsNullOrEmpty (_data.effect)) {
			HKEffectDataBase effectData = new HKEffectDataBase();
			effectData.path = _data.effect;
			effectData.effectBindPosType = EffectBindPosType.None;
			// effect_Postion is split on '#' into the effect's offset from this object.
			effectData.bindOffset = CommonTools.parseParamVector3(_data.effect_Postion,'#');
			HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(effectData, this.gameObject);
		}
	}

	public void Dead(){
		if (!string.IsNullOrEmpty (currData.dead_audio)) {
			HKAudio.Play (currData.dead_audio);
		}

		if (!string.IsNullOrEmpty (currData.dead_effect)) {
			
			HKEffectDataBase effectData = new HKEffectDataBase();
			effectData.path = currData.dead_effect;
			effectData.effectBindPosType = EffectBindPosType.None;
			effectData.IsRelativelyCoordinate = true;
			HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(effectData, this.gameObject);
		}
			
		// Removal waits clear_time so the death sound and effect can play first; the callback
		// passes this same instance to the manager.
		HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(currData.clear_time,()=>{
			HKSingletonMonoBehaviour<HKCollectionGoodDataManager>.GetInstance().RemoveCollection(this,false);
		});
	}


	private table_collection_item currData = null;

	public table_collection_item GetCurrData()
	{
		return currData;
	}
	/// <summary>
	/// 点选: a click on the good's collider asks for its pickup.
	/// </summary>
	private void OnClick(){
		HKSingletonMonoBehaviour<HKCollectionGoodDataManager>.GetInstance ().RequestCollection (GetId ());
	}

	/// <summary>
	/// Setting ui to null makes a second call do nothing.
	/// </summary>
	public void SafeDestory(){
		if (null != ui) {
			ui.SafeDestory ();
			ui = null;
		}
	}
}
