/*----------------------
 * 名称：HKRefineSingleProperty
 * 用途：精练
 --------------------------------*/

using UnityEngine;
using GameCoreLib;
using XLua;

namespace GameCoreLib
{
    /// <summary>
    /// 精练UI 中数据父节点脚本
    /// </summary>
    [Hotfix]
    public class HKRefineSingleProperty : MonoBehaviour
    {
        #region enum，delegate，内部类

        /// <summary>
        /// Passes the row whose toggle changed, so one handler can serve every row and find its
        /// index.
        /// </summary>
        public delegate void OnLockStateChangeDelegate(HKRefineSingleProperty _element);

        #endregion

        #region 节点

        /// <summary>
        /// 名称 左
        /// </summary>
        public UILabel title_now_Label;
        /// <summary>
        /// 名称 右
        /// </summary>
        public UILabel title_preview_Label;
        /// <summary>
        /// 数值 左
        /// </summary>
        public UILabel value_now_Label;
        /// <summary>
        /// 数值 右
        /// </summary>
        public UILabel value_preview_Label;

        /// <summary>
        /// 锁
        /// </summary>
        public UIToggle lockToggle;

        /// <summary>
        /// 锁文本
        /// </summary>
        public UILabel lockLabel;

        public ParticleSystem par; //激活特效

        #endregion

        public int equipLevel;
        /// <summary>
        /// Fight value of this row's current property. ClearData sets it to 0 and SetBeforeProperty
        /// adds the property's value; HKRefine sums it over the rows.
        /// </summary>
        public float fightValue;

        /// <summary>
        /// Called after the lock label is updated; HKRefine subscribes to it in its Start.
        /// </summary>
        public OnLockStateChangeDelegate onLockStateChange;

        #region Unity回调

        private void Awake()
        {
            // Every change of lockToggle runs OnToggleChange, including the ones made in code by
            // Reset and by HKRefine's mirroring.
            EventDelegate.Add(lockToggle.onChange, OnToggleChange);
            HidePar();
        }
        #endregion

        /// <summary>
        /// toggle改变回调
        /// </summary>
        void OnToggleChange()
        {
            UIToggle toggle = UIToggle.current;
            // Both states show the same text; only the color differs, and the unlocked color
            // matches the one Reset uses.
            if (toggle.value)
            {
                lockLabel.text = "Lock";
                lockLabel.color = new Color(0f, 0.9647059f, 1f);
            }
            else
            {
                lockLabel.text = "Lock";
                lockLabel.color = new Color(0.7019608f, 0.7019608f, 0.7019608f);
            }

            if (onLockStateChange != null)
            {
                onLockStateChange(this);
            }
        }


        /// <summary>
        /// 属性是否锁住
        /// </summary>
        /// <returns></returns>
        public bool GetLockState()
        {
            return lockToggle.value;
        }

        /// <summary>
        /// 重设
        /// </summary>
        public void Reset()
        {
            lockToggle.value = false;
            lockLabel.text = "Lock";
            lockLabel.color = new Color(0.7019608f, 0.7019608f, 0.7019608f);
            ClearData();
        }

        public void ClearData()
        {
            title_now_Label.text = string.Empty;
            // Preview labels are optional, as in rows without a preview column; SetAfterProperty
            // checks them too.
            if (title_preview_Label != null)
            {
                title_preview_Label.text = string.Empty;
            }
            value_now_Label.text = string.Empty;
            if (value_preview_Label != null)
            {
                value_preview_Label.text = string.Empty;
            }

            fightValue = 0;
        }

        /// <summary>
        /// 设置左边状态
        /// </summary>
        /// <param name="vo"></param>
        /// <param name="showEffect"></param>
        public void SetBeforeProperty(HKRefinePropertyVo vo, bool showEffect)
        {
            // Clearing first zeroes fightValue, so the addition below holds this property's value
            // alone.
            ClearData();
            if (vo != null)
            {
                HKProperty tempP = new HKProperty(vo.refine_property_key);
                tempP.SetPropertyValueByValueType(vo.refine_property_value);

                HKPropertyType tempType = HKSpritePropertyDefine.GetPropertyType(tempP.propertyKey);
                fightValue = fightValue + tempP.GetFightValue();

                HKPropertyType type = HKSpritePropertyDefine.GetPropertyType(tempP.propertyKey);

                title_now_Label.text = HKItemDefine.ColoringByQuality(type.keyname, vo.refine_property_color);
                value_now_Label.text = HKItemDefine.ColoringByQuality(tempP.strValue, vo.refine_property_color);

                // The effect plays only on unlocked rows, since a locked property keeps its value
                // through a refine.
                if (showEffect)
                {
                    if (!lockToggle.value)
                    {
                        if (par != null)
                        {
                            PlayEffect();
                        }
                    }
                }

                HKDebug.LogOrange("SetBeforeProperty", "HKDEBUG");

            }
            else
            {
                // A null vo marks an unopened slot: placeholder text, fight value 0, effect
                // hidden.
                title_now_Label.text = string.Format("[{0}]Unactivated[-]", HKFontColorDefine.H_4A5C87);
                value_now_Label.text = string.Empty;
                HidePar();
            }
        }

        /// <summary>
        /// 设置右边状态
        /// </summary>
        /// <param name="vo"></param>
        /// <param name="show_Par"></param>
        public void SetAfterProperty(HKRefinePropertyVo vo, bool show_Par)
        {
            // Rows without preview labels ignore preview data. vo is not checked; HKRefine only
            // passes entries whose key is nonzero.
            if (title_preview_Label == null || value_preview_Label == null)
            {
                return;
            }
            HKProperty tempP = new HKProperty(vo.refine_property_key);
            tempP.SetPropertyValueByValueType(vo.refine_property_value);

            HKPropertyType type = HKSpritePropertyDefine.GetPropertyType(tempP.propertyKey);
            title_preview_Label.text = HKItemDefine.ColoringByQuality(type.keyname, vo.refine_property_color);
            value_preview_Label.text = HKItemDefine.ColoringByQuality(tempP.strValue, vo.refine_property_color);
            // Same rule as the current column: locked rows show no effect.
            if (!lockToggle.value)
            {
                if (show_Par)
                {
                    if (par != null)
                    {
                        PlayEffect();
                    }
                }
            }
        }

        /// <summary>
        /// 设置锁
        /// </summary>
        /// <param name="_state"></param>
        public void SetToggleeState(bool _state)
        {
            lockToggle.value = _state;
        }

        public void PlayEffect()
        {
            if (par != null)
            {
                par.gameObject.SetActive(false);
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(par);
            }
        }

        public void HidePar()
        {
            if (par != null)
            {
                par.gameObject.SetActive(false);
            }
        }
        /// <summary>
        /// Hides the effect so it is not still showing when the row is enabled again.
        /// </summary>
        private void OnDisable()
        {
            HidePar();
        }
    }
}
