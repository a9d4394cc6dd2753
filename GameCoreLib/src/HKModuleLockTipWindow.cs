/*
 * Shows a modal tip explaining why a module is locked. On open, it moves itself under the front UI
 * root, sets every child to the UIFront layer, and hides the mercenary 3D detail view. On close,
 * it reverses both steps. SetData fills the labels from the module-open table, and a click on the
 * mask closes the window.
 */
using UnityEngine;
using System.Text.RegularExpressions;
using GameCoreLib;

/// <summary>
/// 模块未开启提示窗口
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.ModuleLockTipWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKModuleLockTipWindow : HKUIWindowBase {
    public UISprite mask_bg;
    public UILabel tipLabel;
    public UILabel descLabel;

    /// <summary>
    /// Set by SetData; it is null when the table has no row for the module.
    /// </summary>
    private table_model_open _tableModel;

    void Awake() {
        UIEventListener.Get(mask_bg.gameObject).onClick += OnMaskClick;
    }

    public override void OnOpen() {
        base.OnOpen();
        ToHighLevel();
        // Paired with the call in OnClose, which turns the 3D view back on.
        HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().SetDeatilMercen3DActive(false);
    }

    public override void OnClose() {
        base.OnClose();
        HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().SetDeatilMercen3DActive(true);
        ToNormalLevel();
    }

    private void ToNormalLevel() {
        // If the window is already under this root, both the reparent and the layer pass are
        // skipped.
        if (transform.parent.name == "HKUI Root(2D)") {
            return;
        }
        var root = GameObject.Find("HKUI Root(2D)");
        if (root != null) {
            transform.parent = root.transform;
        }
        // 同步Layer
        var children = HKFindTools.GetAllChildren(transform);
        for (int i=0;i<children.Count;i++) {
            children[i].gameObject.layer = LayerMask.NameToLayer("UI");
        }
    }

    private void ToHighLevel() {
        if (transform.parent.name == "HKUI Root_Front(2D)") {
            return;
        }
        var root = GameObject.Find("HKUI Root_Front(2D)");
        if (root != null) {
            transform.parent = root.transform;
        }
        // 同步Layer
        var children = HKFindTools.GetAllChildren(transform);
        for (int i = 0; i < children.Count; i++) {
            children[i].gameObject.layer = LayerMask.NameToLayer("UIFront");
        }
    }

    public void SetData(HKModuleDefine.moduleType _modelType) {
        _tableModel = DataBaseManager<HKModuleOpenManager, table_model_open>.GetInstance().GetModuleOpenDataByModuleId(_modelType);
        // With no table row, a message is sent, the window is closed and an error is logged; the
        // labels are left unchanged.
        if (_tableModel == null) {           
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("[7eadb8]Locked[-]|{0}", _modelType));
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ModuleLockTipWindow);
            HKDebug.Error("缺少对应的数据ModuleType:" + _modelType);
            return;
        }
        // The color tag opened here is closed at the end of the method; each branch between them
        // only appends the body text.
        tipLabel.text = "[7eadb8]";
        // A required task takes priority over the level rule; if that task's row is missing, the
        // tip holds only the color tags.
        if (_tableModel.done_task != 0) {
            var taskTable = DataBaseManager<HKTaskDataManager, table_task>.GetInstance().GetDataById(_tableModel.done_task);
            if (taskTable != null) {
                tipLabel.text += string.Format("Complete [c7e8ef]{0}[-] to unlock [c7e8ef]{1}[-] function.", taskTable.name_i18n, _tableModel.model_name_i18n);
            }
        } else if (_tableModel.unlock_level >= 100) {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("Lock\tStay tuned!!"));
        } else {
            tipLabel.text += string.Format("Reach Lv. [77e8ef]{0}[-] to unlock [c7e8ef]{1}[-] function", _tableModel.unlock_level, _tableModel.model_name_i18n);
        }
        tipLabel.text += "[-]";
        // Regex.Unescape turns escape sequences stored in the table text, such as \n, into real
        // characters.
        descLabel.text = "[7eadb8]" + Regex.Unescape(_tableModel.tip_desc_i18n) + "[-]";
    }

    private void OnMaskClick(GameObject go) {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ModuleLockTipWindow);
    }
}
