/*
 * Shows a 3D wing model inside a native UI component, caching one instantiated model per wing id
 * so that switching back to a wing reuses it. RefershWingModelData stores the wing and calls
 * SetWingModel, which fetches or creates the model, enables its effects and plays the UIShow
 * animation. SetWingModel then works out position, rotation and scale from defaults and per-wing
 * config chosen by currViewType, and hands the object to nativeWingModel. In the main wing view it
 * also enables drag to rotate.
 */
using UnityEngine;
using System.Collections.Generic;
using GameCoreLib;

/// <summary>
/// 翅膀界面中的模型
/// </summary>
public class HKUIWingModelPart : HKUIWingPartBase
{
    public HKUINativeComponent nativeWingModel;

    public HKWingItemData data;


    /// <summary>
    /// key：翅膀Id，value：翅膀的预设实例化对象
    /// </summary>
    public Dictionary<int, GameObject> wingModelDic = new Dictionary<int, GameObject>();


    /// <summary>
    /// Selects which config list supplies the transform, and whether z is forced and drag is
    /// enabled.
    /// </summary>
    public HKUIWingPicGridPart.WingViewType currViewType;
    
    public void RefershWingModelData(HKWingItemData _data)
    {
        // A null wing is ignored, and the previous model stays shown.
        if (null == _data)
            return;
        data = _data;
        SetWingModel();
    }

    //设置翅膀模型
    private void SetWingModel()
    {
        GameObject obj = null;
        bool isFirstCreate = true;
        // A cached model for this id is reactivated; entries are added only for models that
        // loaded, and nothing here removes them.
        if (wingModelDic.ContainsKey(data.Id))
        {
            obj = wingModelDic[data.Id];
            obj.gameObject.SetActive(true);
            isFirstCreate = false;
        }
        else
        {
            string modelName = data.Data.avatar_id;
            // The model name is avatar_id with _UI appended, e.g. avatar 1001 loads 1001_UI.
            modelName = string.Format("{0}_UI", modelName);
            obj = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().AddWingToUI(modelName, "UI");
            //配置了一次可重复使用
            if (null != obj)
            {
                wingModelDic.Add(data.Id, obj);
            }
        }
        //翅膀效果开关
        if (null != obj)
        {
            bool flag = true;
            
            HKPlayerL.SetWingEffectShowOrHide(obj.transform, flag);
            //翅膀播放动画【Play的自动播放按钮给去掉】
            
            Animator[] animators = obj.GetComponentsInChildren<Animator>();
            // Only the first Animator found in the hierarchy plays UIShow.
            if (animators.Length > 0)
            {
                animators[0].Play("UIShow");
            }
        }

        float x = 0.0f;
        float y = -60.0f;
        float z = 2000.0f;
        float rotationX = 0.0f;
        float rotationY = -90.0f;
        float rotationZ = -90.0f;
        float scale = 160.0f;
        if (currViewType == HKUIWingPicGridPart.WingViewType.WingUpgradeGridView)
        {
            // Config must have exactly three rows: position, rotation, then scale taken from the
            // first value of the last row. A position or rotation row without exactly three values
            // keeps its defaults, and any other row count ignores all config.
            if (data.GridViewModelPosList.Count == 3)
            {
                for (int i = 0; i < data.GridViewModelPosList.Count; i++)
                {
                    if (i == 0)
                    {
                        if (data.GridViewModelPosList[i].Count == 3)
                        {
                            x = data.GridViewModelPosList[i][0];
                            y = data.GridViewModelPosList[i][1];
                            z = data.GridViewModelPosList[i][2];
                        }
                    }
                    else if (i == 1)
                    {
                        if (data.GridViewModelPosList[i].Count == 3)
                        {
                            rotationX = data.GridViewModelPosList[i][0];
                            rotationY = data.GridViewModelPosList[i][1];
                            rotationZ = data.GridViewModelPosList[i][2];
                        }
                    }
                    else if (i == 2)
                    {
                        scale = data.GridViewModelPosList[i][0];
                    }
                }
            }
        }
        else
        {
            // Same row layout as above, read from ModelPosList for every view other than the
            // upgrade grid view.
            if (data.ModelPosList.Count == 3)
            {
                for (int i = 0; i < data.ModelPosList.Count; i++)
                {
                    if (i == 0)
                    {
                        if (data.ModelPosList[i].Count == 3)
                        {
                            x = data.ModelPosList[i][0];
                            y = data.ModelPosList[i][1];
                            z = data.ModelPosList[i][2];
                        }
                    }
                    else if (i == 1)
                    {
                        if (data.ModelPosList[i].Count == 3)
                        {
                            rotationX = data.ModelPosList[i][0];
                            rotationY = data.ModelPosList[i][1];
                            rotationZ = data.ModelPosList[i][2];
                        }
                    }
                    else if (i == 2)
                    {
                        scale = data.ModelPosList[i][0];
                    }
                }
            }
        }
            
        //汇象界面和强化界面的位置、缩放
        if ((currViewType == HKUIWingPicGridPart.WingViewType.WingHuixiangView) || (currViewType == HKUIWingPicGridPart.WingViewType.WingUpgradeGridView))
        {
            // Overrides any configured z in these two views.
            z = 500.0f;
        }

        if (null != obj && null != nativeWingModel)
        {
            IUINative wingModel = nativeWingModel.SetNativeModel(obj, NativeModelType.EffectModel,
                (o) =>
                {
                    
                }).SetLocalPos(x, y, z).SetLocalEulerAngles(rotationX, rotationY, rotationZ).SetDrag(true);
            // Scale is applied only when the model was just created; a cached model gets no scale
            // call here.
            if (isFirstCreate)
            {
                wingModel.SetLocalScale(scale);
            }
            
            //只有自己翅膀界面才支持拖拽
            if (HKUIWingPicGridPart.WingViewType.WingMainView == currViewType)
            {
                // Drag is enabled only in WingMainView; other views make no DragConfig call.
                DragConfig(obj, true);
            }

            if (!obj.activeInHierarchy)
            {
                obj.gameObject.SetActive(true);
            }
        }
    }

    private void DragConfig(GameObject _wingObj,bool _enable)
    {
        if (null == nativeWingModel.transform)
            return;
        BoxCollider2D boxCollider = nativeWingModel.transform.GetComponent<BoxCollider2D>();
        // Gives up if the native component has no BoxCollider2D, leaving drag unset.
        if (null == boxCollider)
            return;
        boxCollider.enabled = _enable;

        if (enabled)
        {
            // Assigning onDrag replaces any earlier handler. Each drag turns the model about its
            // local y axis by minus the horizontal delta, so a drag of 15 to the right lowers y by
            // 15 degrees.
            UIEventListener.Get(nativeWingModel.gameObject).onDrag = delegate(GameObject _go, Vector2 _delta)
            {
                if (null == _wingObj.transform)
                    return;

                Vector3 Angle = _wingObj.transform.localEulerAngles;
                Angle.y = Angle.y - (_delta.x);
                _wingObj.transform.localEulerAngles = Angle;                
            };
        }
    }


}
