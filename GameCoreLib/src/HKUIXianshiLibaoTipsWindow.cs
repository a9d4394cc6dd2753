/*
 * Shows one time-limited gift package in a modal popup. On open, InitView creates a content prefab
 * under parentObj once and keeps its component. SetData stores a non-null package and pushes it
 * into that content with the TipsType display mode. A global add/update event pushes the stored
 * package again. The close button hands off to the data manager. SetData dereferences the content
 * object, so it must only be called after InitView has created it.
 */
using GameCoreLib;
using UnityEngine;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.XianshiLibaoTipsWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUIXianshiLibaoTipsWindow : HKUIWindowBase {
    public UIButton closeBtn;
    public UIButton fullScreenBtn;
    public GameObject parentObj;
    /// <summary>
    /// Created once by InitView and reused afterwards; stays null if the prefab fails to load.
    /// </summary>
    private HKUIXianshiLibaoContent libaoContent;
    /// <summary>
    /// Last non-null package given to SetData; it is pushed again on update events and passed on
    /// when closing.
    /// </summary>
    private table_time_limit_gift_package mData;

    #region unity life cycle
    void Start()
    {
        EventDelegate.Add(closeBtn.onClick, EventClick_CloseBtn);
    }
    #endregion
    #region override
    protected override void RegisterEvent()
    {
        base.RegisterEvent();
        // If no package was stored yet, mData is null and SetData returns at once.
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().AddGlobleEventListener<object>(this, HKDispatcherEventDefine.Globle_XianshiLibao_AddUpdate_Event,
            o => {
                SetData(mData);
            });
    }

    public override void OnOpen()
    {
        base.OnOpen();
        InitView();
    }
    #endregion

    public void SetData(table_time_limit_gift_package _data)
     {
         if (_data == null)
         {
             return;
         }
         mData = _data;
         SetLibaoContentData();
     }

    #region private functions
    private void InitView()
     {
         // The null check keeps later opens from creating a second content object under parentObj.
         if (null == libaoContent)
         {
             var prefab = Resources.Load("HKUI/Prefab/CityUI/XianshiLibaoContent") as GameObject;
             if (null != prefab)
             {
                 var obj = GameObject.Instantiate(prefab.gameObject) as GameObject;
                 obj.transform.parent = parentObj.transform;
                 obj.transform.localPosition = Vector3.zero;
                 obj.transform.localScale = Vector3.one;
                 libaoContent = obj.GetComponent<HKUIXianshiLibaoContent>();
             }
         }
     }

     private void SetLibaoContentData()
     {
         libaoContent.SetData(mData, HKXianshiLibaoDataManager.XianshiLibaoType.TipsType);
     }

     private void EventClick_CloseBtn()
     {
         // The package is passed along, but the manager's handler only closes the tips window.
         HKSingletonMonoBehaviour<HKXianshiLibaoDataManager>.GetInstance().ClickThinkLaterBtn(mData);
     }
     #endregion

    public override void OnClose()
    {
        base.OnClose();
    }

}
