/*
 * Modal window that shows one composite item's 3D equipment model on a stage model, with a tip
 * title, a quality-coloured name and a grade line. ShowPart fills the labels and builds the
 * equipment model, and OnOpen builds the stage model. Clicking the background closes the window.
 * When ShowPart's auto-close flag is set, a 3-second timer closes it too. OnClose runs the
 * one-shot close callback and then clears it.
 */
using CatLib;
using GameCoreLib;
using System;
using UnityEngine;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.EquipPartWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKEquipPartWindow : HKUIWindowBase
{
    public GameObject BgTexture;
    public UILabel TipTitleLabel;

    public UILabel equipNameLabel;
    public UILabel jieLabel;

    #region NativeComponent
    public HKUINativeComponent nativeEquip;
    private GameObject EquipGameObject;

    public HKUINativeComponent nativeTaizi;
    private GameObject tarZiGameObject;
    #endregion

    public Action OnCloseCallBack;

    /// <summary>
    /// Set by each ShowPart call; only when true is the 3-second close timer scheduled.
    /// </summary>
    bool autoClose = false;

    void Awake()
    {
        // Assignment replaces any earlier click handler on the background rather than adding a
        // second one.
        UIEventListener.Get(BgTexture).onClick = (o) =>
        {
            OnTextureClick();
        };
    }

    void OnTextureClick()
    {
        // Cancels a pending auto-close Invoke, so a manual close is not followed by a second
        // CloseWindow from the timer.
        this.CancelInvoke();
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.EquipPartWindow);
    }

    public override void OnOpen()
    {
        base.OnOpen();
        SetTaiziModel();
    }

    public override void OnClose()
    {
        base.OnClose();

        if (OnCloseCallBack != null)
        {
            OnCloseCallBack();
            // Cleared after it runs, so a callback fires for one close only and must be set again
            // for the next.
            OnCloseCallBack = null;
        }
    }

    public void ShowPart(table_item_composite _model, string tip = "", bool _autoClose = true)
    {
        autoClose = _autoClose;
        // Invoke is resolved by method name, so renaming OnTextureClick would silently stop the
        // auto-close.
        if (autoClose) this.Invoke("OnTextureClick", 3);

        TipTitleLabel.text = tip;

        table_item_model itemModel = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(_model.target_item_id);
        equipNameLabel.text = HKItemDefine.ColoringByQuality(itemModel.name_i18n, itemModel.grade);
        jieLabel.text = string.Format("Grade {0}", itemModel.step);

        SetEquipModel(_model);
    }

    public void SetEquipModel(table_item_composite _model)
    {
        float scale = _model.ui_scale;
        // ui_position is '#'-separated and needs at least two parts; for example "10#-20" gives
        // posx 10 and posy -20, while z is fixed at 200.
        string[] pos = _model.ui_position.Split('#');
        float posx = float.Parse(pos[0]);
        float posy = float.Parse(pos[1]);
        float posz = 200;

        // ui_angle needs three '#'-separated parts, and float.Parse throws on a missing or
        // non-numeric part.
        string[] angle = _model.ui_angle.Split('#');
        float anglex = float.Parse(angle[0]);
        float angley = float.Parse(angle[1]);
        float anglez = float.Parse(angle[2]);

        // Destroys the previous model at once, so repeated ShowPart calls do not stack models in
        // the native component.
        if (EquipGameObject != null)
        {
            GameObject.DestroyImmediate(EquipGameObject);
        }

        table_item_model itemModel = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(_model.target_item_id);
        // Necklace, earring, helmet and ring slots load a drop-model prefab by full path; every
        // other slot takes its part from AppSkinMeshCombo.
        if (itemModel.e_pos == HKItemDefine.装备部位.项链 || itemModel.e_pos == HKItemDefine.装备部位.耳环 || itemModel.e_pos == HKItemDefine.装备部位.头盔 || itemModel.e_pos == HKItemDefine.装备部位.左戒 || itemModel.e_pos == HKItemDefine.装备部位.右戒)
        {
            EquipGameObject = HKSingletonMonoBehaviour<HKLoadSpriteManager>.GetInstance().LoadSpriteByFullPath("HKAsset/HKDropItems/DropModels/" + _model.avatar);
        }
        else
        {
            EquipGameObject = App.Make<AppSkinMeshCombo>().GetEquipPart(_model.avatar);
        }

        if (null != EquipGameObject && null != nativeEquip)
        {
            // The release callback is empty here, while the stage model's callback destroys its
            // object.
            nativeEquip.SetNativeModel(EquipGameObject, NativeModelType.RoleModel, (_o) =>
            {
            })
            .SetLocalScale(scale)
            .SetLocalPos(posx, posy, posz)
            .SetLocalEulerAngles(anglex, angley, anglez)
            .SetDrag(false);
        }

        // Skipped when loading gave null, so a missing model leaves nothing to spin.
        if (EquipGameObject == null) return;
        HKRotateThis ht = EquipGameObject.GetComponent<HKRotateThis>();

        // An existing HKRotateThis is reused, so repeated calls do not add a second spinner.
        if (ht == null)
        {
            ht = EquipGameObject.AddComponent<HKRotateThis>();
        }

        // Spins the model at 30 around the Y axis only.
        ht.rotateVect3 = new Vector3(0, 30, 0);

    }

    public void SetTaiziModel()
    {
        // Runs on every OnOpen and instantiates a fresh stage each time; the native component's
        // release callback destroys that instance.
        GameObject prefabs = HKResLoad.GetInstance().Load("Evn_Show_Stage", false, AssetBundleType.Prefab, "HKOtherModels") as GameObject;
        tarZiGameObject = GameObject.Instantiate(prefabs) as GameObject;
        if (null != tarZiGameObject && null != nativeTaizi)
        {
            nativeTaizi.SetNativeModel(tarZiGameObject, NativeModelType.RoleModel, (_o) =>
            {
                GameObject.Destroy(_o);
            })
                 .SetLocalScale(150)
                 .SetLocalPos(-4.5f, -32, 1985)
                 .SetLocalEulerAngles((float)-6.52, (float)0.94, (float)0.41)
                 .SetDrag(false);
        }
    }
}
