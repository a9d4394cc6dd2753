/*
 * Shows one statue entry: its config name, a fixed 3D model, an activity countdown text and two
 * count labels. Init fills it with zero counts, and SetData later replaces them with the counts
 * from a model. Config is looked up by the serialized type field and cached.
 */
using UnityEngine;

public class HKUIShenxiangItem : MonoBehaviour
{
    public HKKuafuzhanDefine.ShenxiangType type;
    public UILabel labelName;
    public GameCoreLib.HKUINativeComponent show3dModel;
    public UILabel labelCountDown;
    public UILabel labelLastShenxiangNum;
    public UILabel labelLastCollectionNum;

    private HKUIShenxiangItemModel currModel;
    private table_bjzc_shenxiang_config data;

    public table_bjzc_shenxiang_config Data
    {
        get
        {
            // The cache is refreshed when it is empty or when the type field no longer matches the
            // cached row.
            if (null == data || data.type != (int)type)
            {
                data = DataBaseManager<HKbjzcShenxiangConfigDataManager, table_bjzc_shenxiang_config>.GetInstance().GetDataByType(type);
            }
            return data;
        }
    }

    public void SetData(HKUIShenxiangItemModel _model)
    {
        currModel = _model;
        SetLabel(currModel.lastShenxiangNum, currModel.lastCollectionNum);
    }
    public void Init()
    {
        labelName.text = Data.name_i18n;
        Show3DModel(Data);
        // Starting from zero counts makes both labels use the zero-or-less colour until real data
        // arrives.
        SetLabel(0, 0);
        
        labelCountDown.text = DataBaseManager<HKTableActivityDataManager, table_activity>.GetInstance().
            GetActivityById(3001).time_des;
    }

    private void SetLabel(int _lastShenxiangNum, int _lastCollectionNum)
    {
        // A positive count uses one colour; zero or a negative count uses the other.
        string color1 = _lastShenxiangNum > 0 ? HKFontColorDefine.H_C7E9EF : HKFontColorDefine.H_D53448;
        labelLastShenxiangNum.text = string.Format(HKI18NDefine.Kuafuzhan3, Data.name_i18n, _lastShenxiangNum, color1);

        string color2 = _lastCollectionNum > 0 ? HKFontColorDefine.H_C7E9EF : HKFontColorDefine.H_D53448;
        // The collection count is formatted together with the day_coll_num limit from config.
        labelLastCollectionNum.text = HKI18NDefine.Kuafuzhan5 + CommonTools.GetColorStrByNum1(_lastCollectionNum, Data.day_coll_num);
    }

    public void Show3DModel(table_bjzc_shenxiang_config data)
    {
        GameObject go = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().AddAvatarIdToUI(data.avatar);
        if (null != go && null != show3dModel)
        {
            // Same setup as the reward avatar, except that drag is disabled.
            show3dModel
                .SetNativeModel(go, GameCoreLib.NativeModelType.RoleModel, (_o) => { GameObject.Destroy(_o); })
                .SetLocalScale(data.ui_scale)
                .SetLocalPos(CommonTools.parseParamVector3(data.ui_postion, '#'))
                .SetLocalEulerAngles(CommonTools.parseParamVector3(data.ui_angle, '#'))
                .SetDrag(false);
        }
    }
}
