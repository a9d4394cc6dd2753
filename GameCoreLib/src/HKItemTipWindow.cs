/*
 * Serves as a base for item tip windows: subclasses fill in the setItemData overloads, while this
 * class manages a grid of function buttons cloned from a prefab. AddButton builds one button per
 * name, caches it, and on later calls reuses it with a new click action, and orderIndex names
 * buttons in call order. HideAllFunctionBtns hides them all and restarts the numbering, so a fresh
 * set of buttons is named from 0 before RefreshButtonsGrid lays them out.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class HKItemTipWindow : HKUIWindowBase {
    //访问按钮的一级父类
    public UIGrid buttonsGrid;
    /// <summary>
    /// Name for the next added button; HideAllFunctionBtns resets it to 0.
    /// </summary>
    private int orderIndex = 0;
    //按钮原型
    public GameObject buttonPrefab;
    //偏移锚点
    public Transform offSet;

    /// <summary>
    /// Keyed by label text; each name is added once, so repeated names share one button.
    /// </summary>
    private Dictionary<string, UIButton> buttons = new Dictionary<string, UIButton>();

    public virtual void setItemData(HKItemDataL data, bool showBtn = true) {
    }

    public virtual void setItemData(int _model_id, bool showBtn = true) {
    }

    public virtual void setItemData(table_item_model itemModel, bool showBtn = true) {
    }

    protected override void RegisterEvent() {
        base.RegisterEvent();
        OnEvent(HKDispatcherEventDefine.Global_Goods_Change_Event, (obj) => {
            HKGoodsChangeEventParamVo goodsChange = obj as HKGoodsChangeEventParamVo;
            if (goodsChange == null) {
                return;
            }
        });
    }

    public void HideAllFunctionBtns() {
        // Hides every child of the grid, including any not in the dictionary, without destroying
        // them.
        List<Transform> ints = buttonsGrid.GetChildList();
        for (int i = 0; i < ints.Count; i++) {
            Transform item = ints[i];
            if (null != item) {
                item.gameObject.SetActive(false);
            }
        }
        orderIndex = 0;
    }

    public UIButton AddButton(string btnName, Action onBtnClick = null, string buttonImg = null) {
        UIButton btn = null;
        // On reuse the old click handlers are removed so only the new action runs; the label and
        // sprite keep what they got at creation.
        if (buttons.TryGetValue(btnName, out btn)) {
            btn.onClick.Clear();
            if (null != onBtnClick) {
                EventDelegate.Add(btn.onClick, () => { onBtnClick(); });
            }
            btn.gameObject.SetActive(true);
            // Renamed with the current index, e.g. the third AddButton after a hide is named "2",
            // so a grid sorted by name keeps call order.
            btn.name = orderIndex + "";
            buttonsGrid.repositionNow = true;
            orderIndex++;
            return btn;
        }

        // First use of a name: clone the prefab under the grid at unit scale, and set its image
        // only when one is given.
        GameObject goButton = GameObject.Instantiate(buttonPrefab) as GameObject;
        if (goButton != null) {
            goButton.SetActive(true);
            goButton.name = orderIndex + "";
            orderIndex++;
            goButton.transform.parent = buttonsGrid.transform;
            goButton.transform.localScale = Vector3.one;
            btn = goButton.GetComponent<UIButton>();
            if (!string.IsNullOrEmpty(buttonImg)) {
                UISprite sp = btn.GetComponent<UISprite>();
                sp.spriteName = buttonImg;
            }
            UILabel label = goButton.GetComponentInChildren<UILabel>();
            if (label != null) {
                label.text = btnName;
            }
            if (null != onBtnClick) {
                EventDelegate.Add(btn.onClick, () => { onBtnClick(); });
            }
            buttons.Add(btnName, btn);
        }
        return btn;
    }

    public void RefreshButtonsGrid() {
        if (null == buttonsGrid) {
            return;
        }
        // A UIWidget is added if missing so it can be invalidated after layout.
        UIWidget wid = buttonsGrid.GetComponent<UIWidget>();
        if (null == wid) {
            wid = buttonsGrid.gameObject.AddComponent<UIWidget>();
        }

        // The callback is set after the immediate Reposition, so it fires on the queued one and
        // invalidates the widget and its children.
        buttonsGrid.Reposition();
        buttonsGrid.repositionNow = true;
        buttonsGrid.onReposition = delegate () {
            wid.Invalidate(true);
        };
    }

    public void SetOffSet(Vector3 _offSet) {
        if (null != offSet) {
            offSet.localPosition = _offSet;
        }
    }

    public HKUIDefine.WindowType getWindowType() {
        HKUIWindow window = gameObject.GetComponent<HKUIWindow>();
        return window.windowType;
    }


    public virtual void closeWindow() {
        HKUIWindow window = gameObject.GetComponent<HKUIWindow>();
        // Buttons are hidden and the numbering reset before the UI manager closes the window by
        // its type.
        HideAllFunctionBtns();
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(window.windowType, true);
    }

    #region 热修复相关
    void RegisterEvent_HotFix() {
        base.RegisterEvent();
    }
    #endregion
}
