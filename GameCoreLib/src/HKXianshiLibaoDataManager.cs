/*
 * Tracks the active time-limited gift packages in a dictionary keyed by id. AddUpdateLibaoData
 * caches a package from the table manager the first time its id appears and schedules the tips
 * popup after that package's delay. On every call it refreshes the bought count, receive time and
 * remaining seconds on the cached object. DeleteLibaoDataById removes an entry and closes the
 * related windows. SetMinestGiftData picks the package with the fewest TrueLastSeconds, and
 * GetMinestSeconds reads that choice. The remaining helpers build a sorted list, look up prices
 * and map trigger types to title keys.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CatLib;
using ElnoDex;

public class HKXianshiLibaoDataManager : HKSingletonMonoBehaviour<HKXianshiLibaoDataManager> {
    public enum XianshiLibaoType
    {
        TipsType=1,//弹出窗口类型
        PageType=2,//面板类型
    }

    private Dictionary<int, table_time_limit_gift_package> AllLibaoDic = new Dictionary<int, table_time_limit_gift_package>();//所有限时礼包字典
    /// <summary>
    /// Only SetMinestGiftData changes this, so removing a package does not reset it.
    /// </summary>
    private table_time_limit_gift_package minestData;

    public table_time_limit_gift_package MinestData
    {
        get { return minestData; }
        set { minestData = value; }
    }

    public void AddUpdateLibaoData(int _id, int _buyedNum, int _lastSeconds)
    {
        table_time_limit_gift_package data = null;
        if (AllLibaoDic.ContainsKey(_id))
        {
            data = AllLibaoDic[_id];
        }
        else
        {
            // Only a new id triggers the popup; later calls for the same id just update the cached
            // object's fields.
            data = DataBaseManager<HKTimeLimitGiftPackageManager, table_time_limit_gift_package>.GetInstance().GetTimeLimitGiftPackageById(_id);
            AllLibaoDic.Add(_id, data);
            //打开限时礼包
            OpenXianshiLibaoTipsWin(data);
        }
        // These writes go to the object held in the dictionary, which is the one the scheduled
        // popup was given.
        data.BuyedNum = _buyedNum;
        data.ReceivedTime = DateTime.Now;
        data.LastSeconds = _lastSeconds;
    }

     private void OpenXianshiLibaoTipsWin(table_time_limit_gift_package _data)
     {
         // The window opens only after delay_open_time has passed on vp_Timer, and it receives
         // this same package object.
         vp_Timer.In(_data.delay_open_time, () =>
         {
             GameObject _libaoWin=HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.XianshiLibaoTipsWindow, false);
             HKUIXianshiLibaoTipsWindow _libaoWindow = _libaoWin.GetComponent<HKUIXianshiLibaoTipsWindow>();
                 if (null != _libaoWindow)
                 {
                     _libaoWindow.SetData(_data);
                 }
         });
     }

     public void DeleteLibaoDataById(int _id)
     {
         if (AllLibaoDic.ContainsKey(_id))
         {
             AllLibaoDic.Remove(_id);
         }
         // The list window closes only when the last package is gone, but an open tips window is
         // closed on any delete.
         if (AllLibaoDic.Count == 0 && HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.XianshiLibaoWindow))
         {
             HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.XianshiLibaoWindow, true);
         }
         if (HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.XianshiLibaoTipsWindow))
         {
             HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.XianshiLibaoTipsWindow, true);
         }
     }


     public void SetMinestGiftData()
     {
         // Starting at int.MaxValue lets the first non-null package win. The strict comparison
         // keeps the earlier one on ties, so 30, 10, 10 picks the first 10. An empty dictionary
         // leaves MinestData unchanged.
         int _lastSeconds = int.MaxValue;
         foreach (KeyValuePair<int, table_time_limit_gift_package> data in AllLibaoDic)
         {
             if (data.Value != null)
             {
                 if (_lastSeconds > data.Value.TrueLastSeconds)
                 {
                     _lastSeconds = data.Value.TrueLastSeconds;
                     MinestData = data.Value;
                 }
             }
         }
     }

     public List<table_time_limit_gift_package> GetShowLibaoList() {
		List<table_time_limit_gift_package> _list = new List<table_time_limit_gift_package>();
		foreach (KeyValuePair<int, table_time_limit_gift_package> data in AllLibaoDic) {
			_list.Add (data.Value);
		}
		// Sorts by ascending id. Equal ids return 1, so their relative order is not defined.
		_list.Sort ((table_time_limit_gift_package _item01, table_time_limit_gift_package _item02) => {
			return _item01.id <= _item02.id ? -1 : 1;});
		return _list;
	}

	public string GetCurrPriceById(int _shopId) {
		table_recharge_shop _shopData = DataBaseManager<HKRechargeShopManager, table_recharge_shop>.GetInstance().GetRechargeDataById(_shopId);
		if (_shopData == null) {
			// A missing shop row shows as a price of "0".
			return "0";
		}
		return _shopData.Money.ToString ();
	}
    
    public string GetContentTitle(int _conditionType)
    {
        // Trigger types without a case return the empty string.
        string title=string.Empty;
        switch (_conditionType)
	    {
            case (int)HKTimeLimitGiftPackageDefine.ETriggerType.ET_CHANGESHAPE:
                title = "DC_UI_Words_Bianshenlibao";
                break;
            case (int)HKTimeLimitGiftPackageDefine.ETriggerType.ET_HEROSKILL:
                title = "DC_UI_Words_Shenshoulibao";
                break;
            case (int)HKTimeLimitGiftPackageDefine.ETriggerType.ET_EXCHANGE:
                title = "DC_UI_Words_Huanyilibao";
                break;
            case (int)HKTimeLimitGiftPackageDefine.ETriggerType.ET_STRENGTH:
                title = "DC_UI_Words_Yongbinglibao";
                break;
        }
        return title;
    }


     public int GetMinestSeconds()
     {
         // Returns 0 until SetMinestGiftData has chosen a package.
         int _minestSeconds = 0;
         if (MinestData != null)
         {
             return MinestData.TrueLastSeconds;
         }
         return _minestSeconds;
     }
     
     
    public void ClickThinkLaterBtn(table_time_limit_gift_package _data)
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.XianshiLibaoTipsWindow, true);
    }
     
    public bool CanOpenXianshiLibao()
    {
         if (AllLibaoDic.Count > 0)
         {
             return true;
         }
         return false;
    }


    

    public void RefershMenuOpenModule()
    {
        // Tells the menu to refresh the button state of the XianshiLibao module.
        App.Make<IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Globle_MenuWindow_Refresh_Btn_State_Event, HKModuleDefine.moduleType.XianshiLibao);
    }



}//Class ended
