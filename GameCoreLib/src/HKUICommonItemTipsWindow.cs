/*
 * Modal tips window for a single item. The three setItemData overloads all end in the
 * table_item_model one. That overload stores the model, fills the info panel, has the function
 * list rebuild the buttons and sets the window position. The HKItemDataL overload also keeps the
 * bag item, which the use and sale actions need. The Show methods forward to the function list.
 */
using UnityEngine;
using GameCoreLib;

[HKUITypeDefine(
    WindowType = HKUIDefine.WindowType.CommonItemTipsWindow,
    LayerType = WindowLayerType.ModalWindow
    )]
public class HKUICommonItemTipsWindow : HKItemTipWindow
{
    #region 基础Tip界面设置

    //关闭界面按钮
    public UIButton CloseBtn;

    //全屏按钮
    public UIButton FullScreenBtn;

    /// <summary>
    /// Both buttons share one handler, which closes the window only when UIButton.current is one of
    /// them.
    /// </summary>
    void Start()
    {
        EventDelegate.Add(CloseBtn.onClick, EventClick_CloseWindow);
        EventDelegate.Add(FullScreenBtn.onClick, EventClick_CloseWindow);
    }

    #endregion

    #region 道具信息面板

    //道具信息面板
    public HKUIItemInfoPanel itemInfoPanel;

    #endregion

    #region base Method
    public override void OnOpen()
    {
        base.OnOpen();
    }

    public override void OnClose()
    {
        base.OnClose();
    }
    #endregion

    #region over write , 按钮操作面板
    //功能列表面板
    public HKUICommonItemFunctionList FunctionList;

    public table_item_model ItemDataModel;

    public HKItemDataL itemDataL;

    public override void setItemData(HKItemDataL _data , bool showBtn = true)
    {
        if (_data == null)
        {
            return;
        }
        //得到物品数据
        
        base.setItemData(_data);

        // Stored before the model overload runs, because FunctionList.SetData inside it reads
        // itemDataL.
        itemDataL = _data;

        setItemData(_data.itemModel , true);
    }

    public override void setItemData(int _model_id, bool showBtn = true)
    {
        base.setItemData(_model_id);
        // The bag item is looked up only to reach its model; itemDataL is not touched here, so it
        // keeps whatever an earlier call stored.
        HKItemDataL itemData = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetBagItemByModelId(_model_id);
        if (null != itemData)
        {
            table_item_model itemModel = itemData.itemModel;
            setItemData(itemModel);
        }
    }

    public override void setItemData(table_item_model _itemModel, bool showBtn = true)
    {
        base.setItemData(_itemModel);
        // A null model returns after the base call, leaving the panel and buttons as they were.
        if (_itemModel == null)
        {
            return;
        }
        ItemDataModel = _itemModel;

        //设置道具物品信息
        if (null != itemInfoPanel)
        {
            //设置道具信息
            itemInfoPanel.SetData(_itemModel);
        }

        //设置按钮面板
        if (null != FunctionList)
        {
            FunctionList.SetData(this);
        }

        SetWinOffset();
    }
    #endregion

    
    //显示使用按钮
    public void ShowUseBtn()
    {
        FunctionList.ShowUseBtn();
    }

    //显示获取途径按钮
    public void ShowGetWayBtn()
    {
        FunctionList.ShowGetWayBtn();
    }

    //显示合成按钮
    public void ShowCombondBtn()
    {
        FunctionList.ShowComboundBtn();
    }

    //显示出售按钮
    public void ShowSaleBtn()
    {
        FunctionList.ShowSaleBtn();
    }

    void EventClick_CloseWindow()
    {
        //事件触发者
        UIButton currItemGo = UIButton.current;
        //是否是关闭按钮，或者全屏按钮
        if (currItemGo == CloseBtn || currItemGo == FullScreenBtn)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.CommonItemTipsWindow);
        }
    }

    //设置窗口偏移
    void SetWinOffset()
    {
        if (HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.BagWindow))
        {
            // X is fixed at -230 while y and z keep the current world position.
            SetOffSet(new Vector3(-230f, gameObject.transform.position.y, gameObject.transform.position.z));
        }
        else
        {
            SetOffSet(new Vector3(-230f, gameObject.transform.position.y, gameObject.transform.position.z));
        }
    }

}
