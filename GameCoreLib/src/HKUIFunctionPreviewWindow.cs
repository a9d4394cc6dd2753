/*
 * Shows details of the module that CurrPreviewData points to: its unlock description, unlock level
 * and a title sprite. Depending on the notice-table row for that module, it also shows a picture,
 * a 3D model, a fashion avatar or a weapon model. OnOpen fills the view through RefershData and
 * then registers the window with the guide manager. RefershData switches on the row's avatar_type
 * to one of four helpers. Each helper except an early-returning SetModel calls ShowModelOrTitle,
 * so only one of the native model area and the icon sprite stays visible. Both the back button and
 * the CloseGo object close the window through HKUIManager.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GameCoreLib;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.GongNengYuGaoWindow, LayerType = WindowLayerType.PrimaryWindow)]
public class HKUIFunctionPreviewWindow : HKUIWindowBase, HKGuideCommpant
{
    public UIButton backBtn;
    public UISprite icon;
    public UISprite modelName;
    public UILabel moduleDesLabel;
    public UILabel openLevel;
    public GameCoreLib.HKUINativeComponent nativeComponents;

    // 3D模型
    [HideInInspector]
    public GameObject my_3DModel;
    public GameObject CloseGo;
    /// <summary>
    /// Kept in a field so RefershData can call ShuaKu on the component ChangeClothe fetched; it is
    /// never cleared afterwards.
    /// </summary>
    private HKUIAvatarComponent avatarComp;
    void HKGuideCommpant.GuideProgress(HKGuideBaseData _baseData)
    {
    }

    void HKGuideCommpant.GuideClear()
    {
    }
    void Awake()
    {
        // The back button uses NGUI's onClick delegate list, while CloseGo uses UIEventListener,
        // whose onClick passes in the clicked GameObject.
        EventDelegate.Add(this.backBtn.onClick, new EventDelegate.Callback(this.BtnClick));
        UIEventListener.Get(CloseGo).onClick = CloseWindow;
    }

    private void BtnClick()
    {
        // UIButton.current is the button whose onClick is being dispatched, so this check limits
        // the handler to backBtn.
        var tmpBtn = UIButton.current;
        if (tmpBtn == this.backBtn)
        {
            HKUIManager.GetInstance().CloseWindow(HKUIDefine.WindowType.GongNengYuGaoWindow);
            return;
        }
    }

    private void CloseWindow(GameObject go)
    {
        HKUIManager.GetInstance().CloseWindow(HKUIDefine.WindowType.GongNengYuGaoWindow);
    }

    public override void OnOpen()
    {
        base.OnOpen();

        RefershData();

        var guideComponent = HKSingletonMonoBehaviour<HKGuideManager>.GetInstance();
        // Registered under the window's full type name; both guide callbacks above are empty.
        guideComponent.Register(this, base.gameObject, this.GetType().FullName);
    }

    /// <summary>
    /// 刷新模块相关的信息
    /// </summary>
    private void RefershData()
    {
        var tmpData = HKSingletonMonoBehaviour<HKPreviewFunctionDataManager>.GetInstance().CurrPreviewData;
        // When there is no current preview, every widget keeps what the previous open left in it.
        if (tmpData != null)
        {
            moduleDesLabel.text = tmpData.ready_unlock_des_i18n;
            openLevel.text = string.Format(HKI18NDefine.kaiqi, tmpData.unlock_level);
            // The notice row is looked up by the same model_id and supplies the sprite names and
            // avatar settings.
            var model = DataBaseManager<ModelOpenNoticeManager, table_model_open_notice>.GetInstance().GetModelById(tmpData.model_id);
            if (model != null)
            {
                HKIconManager.SetImage(modelName, HKAtlasDefine.CITY_ICON_N, model.icon_name);
                // Values outside 0 to 3 leave the display area as it was.
                switch (model.avatar_type)
                {//0-图片，1-模型，2-时装，3-神兵
                    case 0:
                        ShowIcon(model);
                        break;
                    case 1:
                        SetModel(model);
                        break;
                    case 2:
                        ChangeClothe(model);
                        if (avatarComp != null) avatarComp.ShuaKu();
                        break;
                    case 3:
                        SetShenBingModel(model);
                        break;
                }

            }
            else
            {
                // Without a notice row the icon sprite is shown, but no image is set on it.
                ShowModelOrTitle(false);
            }
        }
    }

    /// <summary>
    /// 展示文字 or icon
    /// </summary>
    /// <param name="isModel"></param>
    private void ShowModelOrTitle(bool isModel = true)
    {
        // Turns one area on and the other off, so the model view and the icon sprite never show
        // together.
        if (isModel)
        {
            nativeComponents.gameObject.SetActive(true);
            icon.gameObject.SetActive(false);
        }
        else
        {
            nativeComponents.gameObject.SetActive(false);
            icon.gameObject.SetActive(true);
        }
    }
    /// <summary>
    ///换模型 
    /// </summary>
    /// <param name="data"></param>
    private void SetModel(table_model_open_notice data)
    {
        // An empty avatar returns before ShowModelOrTitle, so visibility stays as the last open
        // set it.
        if (string.IsNullOrEmpty(data.avatar))
        {
            return;
        }
        ShowModelOrTitle(true);
        // The resource name is chosen per occupation from the table row; the prefab is loaded and
        // instantiated, and the new instance is stored in my_3DModel.
        var _ResourcesName = DataBaseManager<ModelOpenNoticeManager, table_model_open_notice>.GetInstance().GetModelAvaterByOcc(data);
        var go = HKResLoad.GetInstance().Load(_ResourcesName, false) as GameObject;
        my_3DModel = Instantiate(go) as GameObject;
        // Position, rotation and scale come from the same row; the native component also gets a
        // callback that destroys the object it hands back.
        var size = DataBaseManager<ModelOpenNoticeManager, table_model_open_notice>.GetInstance().SetVipModelPos(data);
        var rot = DataBaseManager<ModelOpenNoticeManager, table_model_open_notice>.GetInstance().SetVipModelRot(data);
        var scale = DataBaseManager<ModelOpenNoticeManager, table_model_open_notice>.GetInstance().SetVipModelScale(data);
        if (my_3DModel != null && nativeComponents != null)
        {
            nativeComponents.SetNativeModel(my_3DModel, NativeModelType.RoleModel, (_o) =>
            {
                GameObject.Destroy(_o);
            }).SetLocalScale(scale).SetLocalPos(size.x, size.y, size.z).SetLocalEulerAngles(rot.x, rot.y, rot.z);
        }
    }
    /// <summary>
    /// 换神兵器
    /// </summary>
    /// <param name="data"></param>
    private void SetShenBingModel(table_model_open_notice data)
    {
        ShowModelOrTitle(true);
        var id = DataBaseManager<ModelOpenNoticeManager, table_model_open_notice>.GetInstance().GetShenBingIdByOcc(data);
        var item = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(id);
        if (item != null)
        {
            // item.avatar may hold several paths joined by '&'; "a&b" loads two objects, each
            // placed with the same table transform and with dragging turned off.
            List<string> avatarList = new List<string>(item.avatar.Split('&'));
            avatarList.ForEach((s) =>
            {
                var _go = HKSingletonMonoBehaviour<HKLoadSpriteManager>.GetInstance().LoadSpriteByFullPath(s);
                // ShenBingAniControllerManager is added only when missing, so a loaded object
                // never ends up with two of them.
                if (_go.GetComponent<ShenBingAniControllerManager>() == null)
                {
                    _go.AddComponent<ShenBingAniControllerManager>();
                }
                var size = DataBaseManager<ModelOpenNoticeManager, table_model_open_notice>.GetInstance().SetVipModelPos(data);
                var rot = DataBaseManager<ModelOpenNoticeManager, table_model_open_notice>.GetInstance().SetVipModelRot(data);
                var scale = DataBaseManager<ModelOpenNoticeManager, table_model_open_notice>.GetInstance().SetVipModelScale(data);
                if (nativeComponents != null)
                {
                    nativeComponents.SetNativeModel(_go, NativeModelType.RoleModel, (_o) => GameObject.Destroy(_o)).SetLocalScale(scale).SetLocalPos(size.x, size.y, size.z).SetLocalEulerAngles(rot.x, rot.y, rot.z).SetDrag(false);
                }
            });
        }
    }
    /// <summary>
    /// 换时装
    /// </summary>
    /// <param name="data"></param>
    private void ChangeClothe(table_model_open_notice data)
    {
        ShowModelOrTitle(true);
        var tmpEquipList = DataBaseManager<ModelOpenNoticeManager, table_model_open_notice>.GetInstance().GetFashionItemByOcc(data);
        // The avatar component comes from nativeComponents; if there is none, nothing runs after
        // ShowModelOrTitle.
        avatarComp = HKUIAvatarComponent.GetAvatarComponent(nativeComponents);
        if (avatarComp != null)
        {
            DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().ReplaceFashionEquip(ref tmpEquipList);
            var playerEquip = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getAllViewBodyEquip(true);
            //移除和时装占用相同位置的装备
            for (int j = 0; j < playerEquip.Count; j++)
            {
                for (int i = 0; i < tmpEquipList.Count; i++)
                {
                    if (playerEquip[j].equipment_position == tmpEquipList[i].equipment_position)
                    {
                        playerEquip.RemoveAt(j);
                        j--;
                        break;
                    }
                }
            }
            var size = DataBaseManager<ModelOpenNoticeManager, table_model_open_notice>.GetInstance().SetVipModelPos(data);
            var rot = DataBaseManager<ModelOpenNoticeManager, table_model_open_notice>.GetInstance().SetVipModelRot(data);
            var scale = DataBaseManager<ModelOpenNoticeManager, table_model_open_notice>.GetInstance().SetVipModelScale(data);
            // The merged list puts fashion pieces first and the remaining worn pieces after them;
            // it goes through ReplaceFashionEquip a second time before display.
            tmpEquipList.AddRange(playerEquip);
            DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().ReplaceFashionEquip(ref tmpEquipList);
            // Scale is cast to int, which drops any fractional part; the avatar is built for the
            // hero's occupation.
            avatarComp.SetNative(nativeComponents).SetModelScale((int)scale).
                SetModelPos(size.x, size.y, size.z).
                Show(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation, tmpEquipList);
        }
    }
    /// <summary>
    /// 换图标
    /// </summary>
    /// <param name="data"></param>
    private void ShowIcon(table_model_open_notice data)
    {
        ShowModelOrTitle(false);
        // 设置场景大图
        var _ResourcesName = DataBaseManager<ModelOpenNoticeManager, table_model_open_notice>.GetInstance().GetModelAvaterByOcc(data);
        HKIconManager.SetImage(icon, HKAtlasDefine.ACTIVITY_N, _ResourcesName);
    }

}
