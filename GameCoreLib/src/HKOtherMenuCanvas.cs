/*
 * Runs a pop-up sub-menu canvas whose buttons are found among its children. Visibility goes
 * through the visible flag: SetActive(true) enables the object at once, while SetActive(false)
 * only clears the flag and Update deactivates the object later. Each time it is enabled, it sizes
 * the grid and border to the number of grid children, using the same widen-until-rows-fit loop as
 * the Other window. It also listens for screen clicks until disabled, and a click anywhere other
 * than the border hides it. HasChildMenu, Contains and ShowTip let callers query its buttons.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GameCoreLib;

public class HKOtherMenuCanvas: MonoBehaviour {

    public UISprite borderSp;
    public UIGrid grid;

    public int rowMax = 4;
    public int columnLimit = 4;

    public bool visible = false;

    private List<HKMenuButtonControl> menuList;
    
    private int lastFrame = 0;

    void Awake() {
        // menuList stays null until Awake runs, and HasChildMenu checks for that.
        menuList = NGUITools.FindInChildren<HKMenuButtonControl>(gameObject);
        for (int i = 0; i < menuList.Count; ++i)
        {
            // Each button object is renamed to its module's order_id from the module-open table.
            menuList[i].gameObject.name = DataBaseManager<HKModuleOpenManager, table_model_open>.GetInstance().GetModuleOpenDataByModuleId(menuList[i].moduleType).order_id + string.Empty;
        }
    }

    void OnEnable() {
        StopAllCoroutines();

        List<Transform> tsfs = grid.GetChildList();
        // With no grid children, the canvas turns itself off before it subscribes to clicks.
        if (tsfs.Count == 0) {
            gameObject.SetActive(false);
            return;
        }
        UICamera.onClick += OnScreenClick;

        int colLimit = columnLimit;
        int row = 0;
        do {
            row = Mathf.CeilToInt(tsfs.Count / (float)colLimit);
            ++colLimit;
        } while (row > rowMax);

        grid.maxPerLine = colLimit - 1;

        if (row == 1) {
            borderSp.width = Mathf.CeilToInt(tsfs.Count * grid.cellWidth) + 30;
        }
        else {
            borderSp.width = Mathf.CeilToInt(grid.maxPerLine * grid.cellWidth) + 30;
        }
        borderSp.height = Mathf.CeilToInt(row * grid.cellHeight) + 30;

        grid.Reposition();
    }

    public void SetActive(bool _active) {
        visible = _active;
        if(!_active) {
        }
        else
            gameObject.SetActive(_active);
    }

    void Update() { 
        // visible starts false, so an object that is active without a SetActive(true) call turns
        // itself off on its first Update.
        if(!visible) {
            gameObject.SetActive(visible);
        }
    }

    public bool HasChildMenu() {
        if (menuList == null)
            return false;
        for (int i = 0; i < menuList.Count; ++i) {
            if (menuList[i].isOpen)
                return true;
        }
        return false;
         
    }

    public bool Contains(HKMenuButtonControl _btn) {
        return menuList.Contains(_btn);
    }

    public bool ShowTip(HKMenuButtonControl _btn) {
        HKMenuButtonControl _b;
        for (int i = 0; i < menuList.Count; ++i) {
            _b = menuList[i];
            // A null argument checks every button; otherwise only the button equal to it is
            // checked.
            if (_btn == null || _btn == _b) {
                if (_b.showTip)
                    return true;
            }
        }

        return false;
    }

    void OnDisable() {
        UICamera.onClick -= OnScreenClick;
    }

    void OnScreenClick(GameObject p) { 
        // Clicks on the border sprite, or any click while the guide mask is active, leave the menu
        // open.
        if(gameObject.activeSelf && p != borderSp.gameObject && !HKGuidePopUpManager.GetInstance().m_maskObject.activeSelf)
            SetActive(false);
    }
}
