/*
 * Drives one entry in a list of ways to obtain an item. SetData copies a GetWayItemData record
 * into the label, recommendation flag and icon. It then asks the HKItemFromDataManager singleton
 * whether the target can be reached, greys the entry out if it cannot, and writes the answer back
 * into the record's isOpen field, which the caller sees because the record is held by reference.
 * Clicks are forwarded to the owner's m_click delegate, passing this entry.
 */
using UnityEngine;

namespace GameCoreLib
{
    public class HKUIGetWayItem : MonoBehaviour
    {
        private GetWayItemData data;
        public UISprite ModelIcon;
        public UILabel ModelName;
        public UISprite SelectedBg;
        public UISprite RecommondFlag;

        public GetWayItemData Data
        {
            get { return this.data; }
            set { this.data = value; }
        }

        public delegate void GetWayItemClick(HKUIGetWayItem _getWayItem);
        public GetWayItemClick m_click;

        /// <summary>
        /// A null record is ignored and leaves the earlier data and visuals in place; any accepted
        /// record always resets the entry to unselected.
        /// </summary>
        public void SetData(GetWayItemData _item)
        {
            if (_item == null)
            {
                return;
            }
          
            this.data = _item;
                       
            ModelName.text = data.wayName;
            SetRecommondFlag(data.isRecommond);
            SetEnableState();

            ChangeSelected(false);           
        }        
       
        private void SetEnableState()
        {
            // data.value is read as an instance id or a module id depending on fromType; any other
            // fromType leaves both the visuals and isOpen as they were.
            if (data.fromType == FromTypeDefine.InstanceType)
            {
                if (HKSingletonMonoBehaviour<HKItemFromDataManager>.GetInstance().CanReachInstance(data.value))
                {
                    SetItemState(true);
                    data.isOpen = true;
                }
                else
                {
                    SetItemState(false);
                    data.isOpen = false;
                }
            }
          
            else if (data.fromType == FromTypeDefine.ModuleType)
            {
                if (HKSingletonMonoBehaviour<HKItemFromDataManager>.GetInstance().CanReachModel(data.value))
                {
                    SetItemState(true);
                    data.isOpen = true;
                }
                else
                {
                    SetItemState(false);
                    data.isOpen = false;
                }
            }
        }       

        private void SetItemState(bool _enable)
        {
            if (_enable)
            {
                // The colour components are given on a 0–255 scale and divided by 255f into
                // Unity's 0–1 range, e.g. 181/255f ≈ 0.71.
                ModelName.color = new Color(181 / 255f, 201 / 255f, 229 / 255f);
                CommonTools.SetSpriteBlack(ModelIcon, false);
            }
            else
            {
                CommonTools.SetLabelBlack(ModelName);
                CommonTools.SetSpriteBlack(ModelIcon, true);
            }
        }

        private void SetRecommondFlag(bool _isRecommond)
        {
            RecommondFlag.gameObject.SetActive(_isRecommond);
        }

        public void ChangeSelected(bool _b)
        {            
            SelectedBg.gameObject.SetActive(_b);
        }

        public void OnClick()
        {
            // With no delegate assigned, a click does nothing.
            if (m_click != null)
            {
                m_click(this);
            }
        }

        public enum FromTypeDefine
        {
            InstanceType = 1,    //副本      
            ModuleType = 2       //模块
        }
    }
}
