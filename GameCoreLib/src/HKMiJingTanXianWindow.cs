/*
 * Shows a modal window listing module entries whose look and clickability depend on whether each
 * module is open for the player. On open, it settles the background music and then calls
 * RefreshShow, which recolors each entry and either hides its lock label or writes the unlock
 * requirement into it. Clicking an open entry broadcasts an event carrying that entry's module
 * type. The shop button swaps the arena window for its shop window. The window also registers
 * itself with the guide manager.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[GameCoreLib.HKUITypeDefine(WindowType = HKUIDefine.WindowType.TanXianWindow, LayerType = GameCoreLib.WindowLayerType.ModalWindow)]
public class HKMiJingTanXianWindow : HKUIWindowBase, HKGuideCommpant {
    public UIButton back;
    public UIButton btn_Shop;
    /// <summary>
    /// elementList, elementModuleList and lockLabelList are parallel: index i in each describes the
    /// same entry, so RefreshShow needs the other two lists to be at least as long as
    /// elementModuleList.
    /// </summary>
    public List<GameObject> elementList;
    public List<HKModuleDefine.moduleType> elementModuleList;
    public List<UILabel> lockLabelList;

    /// <summary>
    /// Filled in OnOpen only when the loading track is not playing, so a later open can resume this
    /// track after stopping the loading music.
    /// </summary>
    private string currBgm = string.Empty;// 记录之前从播放的BGM名称

    /// <summary>
    /// Start
    /// </summary>
    private void Start() {
        // Registers this window with the guide manager, keyed by its full type name; the guide
        // interface members at the end of the class are empty.
        HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().Register(this, this.gameObject, this.GetType().FullName);
        //添加回到上个模块监听
        EventDelegate.Add(back.onClick, closeWindow);
        for (int i = 0; i < elementList.Count; i++) {
            // Every entry shares one handler; OnElementClick works out which entry was clicked
            // from the GameObject it receives.
            UIEventListener.Get(elementList[i]).onClick = OnElementClick;
        }
        EventDelegate.Add(btn_Shop.onClick, OnBtnClick);
    }

    public override void OnOpen() {
        base.OnOpen();
        // If the loading track is still playing, it is stopped and the remembered BGM is
        // restarted; otherwise the current BGM is saved for that case.
        if (HKAudio.IsPlaying("Sound_BGM_Loding_2")) {
            HKAudio.Stop("Sound_BGM_Loding_2");
            if (currBgm != null) {
                HKAudio.PlayMusic(currBgm, 1f);
            }
        } else {
            currBgm = HKAudio.GetCurrentBGM();
        }
        RefreshShow();
    }

    /// <summary>
    /// 刷新元素状态
    /// </summary>
    public void RefreshShow() {
        for (int i = 0; i < elementModuleList.Count; i++) {
            var moduleType = elementModuleList[i];
            // Collected once per entry so both branches below can recolor the labels and the other
            // widgets of the entry.
            var textObjs = elementList[i].GetComponentsInChildren<UIWidget>();
            // For an open module, the lock label is hidden and the collider is enabled so clicks
            // reach OnElementClick.
            if (HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(moduleType)) {
                lockLabelList[i].gameObject.SetActive(false);
                elementList[i].GetComponent<Collider2D>().enabled = true;
                for (int j = 0; j < textObjs.Length; j++) {
                    var textObj = textObjs[j];
                    if (textObj is UILabel) {
                        textObj.color = new Color(47 / 255f, 220 / 255f, 214 / 255f);  //2fdcd6
                    } else {
                        textObj.color = Color.white;
                    }
                }
            } else {
                // Disabling the collider stops the locked entry from receiving clicks.
                elementList[i].GetComponent<Collider2D>().enabled = false;
                var tableModel = DataBaseManager<HKModuleOpenManager, table_model_open>.GetInstance().GetModuleOpenDataByModuleId(moduleType);
                // Stays 0 when the table has no row for this module.
                var openLevel = 0;
                if (tableModel != null) {
                    openLevel = tableModel.unlock_level;
                }

                // An unlock level of exactly 100 gets the plain "Locked" text instead of a level
                // requirement, and the label's active state is left as it was; for example, level
                // 25 produces the colored text "Lv.25Unlock".
                if (openLevel != 100) {
                    lockLabelList[i].gameObject.SetActive(true);
                    lockLabelList[i].text = string.Format("[7eadb8]Lv.[-][c7e8ef]{0}[-][7eadb8]Unlock[-]", openLevel);
                } else {
                    lockLabelList[i].text = "[2fdcd6]Locked[-]";
                }
                for (int j = 0; j < textObjs.Length; j++) {
                    var textObj = textObjs[j];
                    if (textObj is UILabel) {
                        textObj.color = new Color(94 / 255f, 114 / 255f, 121 / 255f);  //5e7279
                    } else {
                        textObj.color = Color.black;
                    }
                }
            }
        }
    }

    /// <summary>
    /// 关闭本窗体
    /// </summary>
    public void closeWindow() {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.TanXianWindow, true);
    }

    public void OnElementClick(GameObject gameobj) {
        // IndexOf maps the clicked object back to its position, which selects the module type from
        // the parallel list; event 1133 is broadcast with that module type as its argument.
        HKEventSystem.getInstance().broadcastEvent(1133, elementModuleList[elementList.IndexOf(gameobj)]);
    }

    private void OnBtnClick() {
        UIButton currBtn = UIButton.current;
        // UIButton.current identifies the button that raised the click.
        if (currBtn == btn_Shop) {
            // Closes the arena window and sets the shop pay type, then opens the shop window and
            // lists the arena window as the window to reopen for it.
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.JingJiChangWindow, false);
            HKSingletonMonoBehaviour<HKShopManager>.GetInstance().PvpShop_PayType = 3;
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.JingJiChangShopWindow, false);
            var reopenWindows = new List<HKUIDefine.WindowType>();
            reopenWindows.Add(HKUIDefine.WindowType.JingJiChangWindow);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().AddReopenWindow(HKUIDefine.WindowType.JingJiChangShopWindow, reopenWindows, false);

        }
    }

    /// <summary>
    /// 引导进度
    /// </summary>
    /// <param name="_baseData"></param>
    public void GuideProgress(HKGuideBaseData _baseData) {
    }

    /// <summary>
    /// 引导完成，清除显示效果
    /// </summary>
    public void GuideClear() {
    }
}
