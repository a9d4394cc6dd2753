/*
 * Singleton store of gift entries built from config rows and kept in two dictionaries by id: type
 * 1 holds hero power thresholds and type 2 holds hero level thresholds. Init adds rows, and
 * UpdatePowerUpLevelDataState recomputes claimability against the hero's current power or level.
 * SetReceiveState marks a claimed gift. The getters feed the list view, the red dots and the popup
 * checks. The update pass never changes Received entries.
 */
using System.Collections.Generic;

public class HKWealPowerUpLevelDataManager : HKSingletonMonoBehaviour <HKWealPowerUpLevelDataManager>
{
	//战力等级数据
	public Dictionary<int,HKWealPowerUpLevelDataItem> powerDic = new Dictionary<int,HKWealPowerUpLevelDataItem> ();
	//等级赠送数据
	public Dictionary<int,HKWealPowerUpLevelDataItem> uplevelDic = new Dictionary<int,HKWealPowerUpLevelDataItem> ();

	/// <summary>
	/// Null rows are ignored, a repeated id keeps the first entry, and types other than 1 or 2 are
	/// dropped.
	/// </summary>
	public void InitPowerUpllevelData(table_wel_power_uplevel _modelData){
		if (_modelData == null)
			return;
		HKWealPowerUpLevelDataItem newItem = new HKWealPowerUpLevelDataItem (_modelData);
		if (newItem != null) {
			if (newItem.Data.type == 1) {
				if (!powerDic.ContainsKey (newItem.Data.id))
					powerDic.Add (newItem.Data.id, newItem);
			} else if (newItem.Data.type == 2) {
				if (!uplevelDic.ContainsKey (newItem.Data.id))
					uplevelDic.Add (newItem.Data.id, newItem);
			}
		}
	}

	/// <summary>
	/// Received entries are skipped. Other entries become CanReceive once the target is at or below
	/// the hero's current value (for example, target 5000 with power 6000) and CannotReceive
	/// otherwise. Red dots are refreshed afterwards for any type.
	/// </summary>
	public void UpdatePowerUpLevelDataState(int _type){
		if (_type == 1) {
			long heroPower = GetHeroPower ();
			foreach (KeyValuePair<int,HKWealPowerUpLevelDataItem> keyValue in powerDic) {
				HKWealPowerUpLevelDataItem item = keyValue.Value;
				if (item != null) {
					if (item.ReceiveState == WealReceiveState.Received)
						continue;
					if (item.Data.value <= heroPower && item.ReceiveState != WealReceiveState.Received)
						item.ReceiveState = WealReceiveState.CanReceive;
					else
						item.ReceiveState = WealReceiveState.CannotReceive;
				}
			}
		} else if (_type == 2) {
			int heroUplevel = GetHeroLevel ();
			foreach (KeyValuePair<int,HKWealPowerUpLevelDataItem> keyValue in uplevelDic) {
				HKWealPowerUpLevelDataItem item = keyValue.Value;
				if (item != null) {
					if (item.ReceiveState == WealReceiveState.Received)
						continue;
					if (item.Data.value <= heroUplevel && item.ReceiveState != WealReceiveState.Received)
						item.ReceiveState = WealReceiveState.CanReceive;
					else
						item.ReceiveState = WealReceiveState.CannotReceive;
				}
			}
		}
		HKSingletonMonoBehaviour<HKWealDataManager>.GetInstance ().RefershWealBtnRedDot ();
	}

	/// <summary>
	/// Marks only the given id, ignores unknown ids and types, and does not refresh red dots
	/// itself.
	/// </summary>
	public void SetReceiveState(int _type,int _id){
		if (_type == 1) {
			if (powerDic.ContainsKey (_id))
				powerDic [_id].ReceiveState = WealReceiveState.Received;
		} else if (_type == 2) {
			if (uplevelDic.ContainsKey (_id))
				uplevelDic [_id].ReceiveState = WealReceiveState.Received;
		}
	}

	/// <summary>
	/// A new list is built on each call, so sorting it leaves the dictionaries alone; the entries
	/// inside are the shared objects.
	/// </summary>
	public List<HKWealPowerUpLevelDataItem> GetPowerUpLevelItemList(int _type){
		List<HKWealPowerUpLevelDataItem> resultList = new List<HKWealPowerUpLevelDataItem> ();
		Dictionary<int,HKWealPowerUpLevelDataItem> powerUpLevelDic = null;
		if (_type == 1)
			powerUpLevelDic = powerDic;
		else if (_type == 2)
			powerUpLevelDic = uplevelDic;
		if (powerUpLevelDic.Count > 0) {
			foreach (KeyValuePair<int,HKWealPowerUpLevelDataItem> keyValue in powerUpLevelDic) {
				HKWealPowerUpLevelDataItem tempData = keyValue.Value;
				if (tempData != null) {
					resultList.Add (tempData);
				}
			}
		}
		// Orders by the numeric value of ReceiveState, then by ascending Id; equal ids compare as
		// 0.
		resultList.Sort ((_item1,_item2) => {
			if(_item1.ReceiveState != _item2.ReceiveState)
				return (int)_item1.ReceiveState <= (int)_item2.ReceiveState ? -1 : 1;
			else
				return _item1.Id <= _item2.Id ? (_item1.Id >= _item2.Id ? 0 : -1) : 1;
		});
		return resultList;
	}

	/// <summary>
	/// Both hero reads go through the sprite manager's current Hero.
	/// </summary>
	public long GetHeroPower(){
		return HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance ().Hero.Data.power;
	}

	public int GetHeroLevel(){
		return HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance ().Hero.Data.level;
	}

	// 是否显示战力触发点
	public bool CanPowerShowRedDot(){
		bool canShow = false;
		if (HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance ().IsOpen (HKModuleDefine.moduleType.Weal_FightPowerGift)) {
			foreach (KeyValuePair<int,HKWealPowerUpLevelDataItem> keyValue in powerDic) {
				if (keyValue.Value.ReceiveState == WealReceiveState.CanReceive) {
					canShow = true;
					break;
				}
			}
		}
		return canShow;
	}

	// 是否显示升级触发点
	public bool CanUplevelShowRedDot(){
		bool canShow = false;
		if (HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance ().IsOpen (HKModuleDefine.moduleType.Weal_FightPowerGift)) {
			foreach (KeyValuePair<int,HKWealPowerUpLevelDataItem> keyValue in uplevelDic) {
				if (keyValue.Value.ReceiveState == WealReceiveState.CanReceive) {
					canShow = true;
					break;
				}
			}
		}
		return canShow;
	}

	// 战力弹窗是否显示
	public bool isPowerManualModelOpen(){
		bool isShow = false;
		foreach (KeyValuePair<int,HKWealPowerUpLevelDataItem> keyValue in powerDic) {
			if (keyValue.Value.ReceiveState == WealReceiveState.CanReceive
				|| keyValue.Value.ReceiveState == WealReceiveState.CannotReceive) {
				isShow = true;
				break;
			}
		}
		return isShow;
	}

	// 升级弹窗是否显示
	public bool isUplevelManualModelOpen(){
		bool isShow = false;
		foreach (KeyValuePair<int,HKWealPowerUpLevelDataItem> keyValue in uplevelDic) {
			if (keyValue.Value.ReceiveState == WealReceiveState.CanReceive
				|| keyValue.Value.ReceiveState == WealReceiveState.CannotReceive) {
				isShow = true;
				break;
			}
		}
		return isShow;
	}
}
