/*
 * Drives the refine window for one equipment slot, which holds four refine properties, each with a
 * lock toggle. When the slot has no refine preview, the current values show in the default rows.
 * When it has one, the compare rows show current and preview values side by side. A lock change on
 * either row set is copied to the same index in the other set. The lock count then picks the stone
 * and diamond cost from the slot's config. The start button sends the locked row numbers with a
 * diamond amount that is zero when owned stones cover the cost. A successful request redraws
 * through SetMainEquip and keeps the locks.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;
using System;
using XLua;

namespace GameCoreLib
{
    [HKUITypeDefineAttribute(WindowType = HKUIDefine.WindowType.Forge_Refine, LayerType = WindowLayerType.ModalWindow)]
    [Hotfix]
    public class HKRefine : HKForgeBaseUI
    {
        #region 节点

        /// <summary>
        /// Active only while the slot has a refine preview; defaultContainer is always set to the
        /// opposite state.
        /// </summary>
        public GameObject compareContainer;
        public GameObject defaultContainer;

        public UIButton startBtn;
        public UIButton replaceBtn;

        public UILabel lock_expendLabel;

        public UILabel gsLable;

        public HKItemFace materialItem;
        public UILabel refine_expendLabel;
        #endregion

        #region 字段
        /// <summary>
        /// Paired with defaultElementList by index: row i in one list mirrors row i's lock in the
        /// other. The code indexes rows 0 to 3 directly, so each list needs at least four entries.
        /// </summary>
        public List<HKRefineSingleProperty> propertyElementList = new List<HKRefineSingleProperty>();
        public List<HKRefineSingleProperty> defaultElementList = new List<HKRefineSingleProperty>();
        public List<HKRefineSingleVo> afterProperty = new List<HKRefineSingleVo>();
        /// <summary>
        /// Number of locked rows, recounted in OnLockStateChange; SetMaterials uses it to choose
        /// the cost tier (0 to 3 locks).
        /// </summary>
        private int lockItemNum;
        /// <summary>
        /// After SetMaterials this is 0 when the owned stones cover the tier's cost, otherwise the
        /// tier's diamond price; OnBtnClick relies on that meaning.
        /// </summary>
        private int needDiamond;
        private int needMaterialNum;
        private int hasMaterialNum;
        #endregion

        #region Unity回调
        /// <summary>
        /// Both buttons share OnBtnClick, which tells them apart through UIButton.current. Both row
        /// lists report lock changes to one handler so they can be kept in step.
        /// </summary>
        private void Start()
        {
            materialItem.onItemClick += OnMaterialItemClick;
            EventDelegate.Add(startBtn.onClick, OnBtnClick);
            EventDelegate.Add(replaceBtn.onClick, OnBtnClick);

            // Hidden at start; SetMaterials shows it while the slot holds an unsaved preview.
            replaceBtn.gameObject.SetActive(false);
            for (int i = 0; i < propertyElementList.Count; i++)
            {
                propertyElementList[i].onLockStateChange += OnLockStateChange;
            }
            for (int i = 0; i < defaultElementList.Count; i++)
            {
                defaultElementList[i].onLockStateChange += OnLockStateChange;
            }

            HKGuideManager.GetInstance().Register(this, this.gameObject, this.GetType().FullName);
        }

        private void OnBtnClick()
        {
            // UIButton.current is the button whose onClick list is running right now.
            UIButton button = UIButton.current;
            if (button == startBtn)
            {
                List<byte> lockList = new List<byte>();
                for (int i = 0; i < propertyElementList.Count; i++)
                {
                    if (propertyElementList[i].GetLockState())
                    {
                        // Row numbers are sent 1-based: with rows 0 and 2 locked the request
                        // carries [1, 3].
                        lockList.Add((byte)(i + 1));
                    }
                }

                // Four locks leave nothing to refine; the toggles are normally hidden once three
                // are locked, so this guards the remaining path.
                if (lockList.Count == 4)
                {
                    HKMsgTipsTools.GetInstance().sendRoleMsg("All locked\tunable to purify", 0);
                    return;
                }
                // Zero here means stones suffice (see SetMaterials), so no diamonds are spent and
                // no confirmation is asked.
                if (needDiamond == 0)
                {
                    HKRequestManager.getInstance().reqEquipPositionRefine((byte)equip_pos.equip_position, lockList, needDiamond);
                }
                else
                {
                    table_equip_postion_xilian_config data = DataBaseManager<HKEquipPositionRefineManager,
                        table_equip_postion_xilian_config>.GetInstance().GetData((int)equip_pos.equip_position);
                    table_item_model model = DataBaseManager<HKItemDataManager,
                        table_item_model>.GetInstance().GetItemDataById(data.need_item_id);
                    string msgTips = "Purify material is insufficient, whether to use " + needDiamond + " diamonds to purify?";
                    // The request goes out only if the player confirms; cancelling sends nothing.
                    // The lambda captures lockList as built at click time.
                    HKDialogTools.GetInstance().openCommonDialogWindow((_result, _obj) =>
                    {
                        if (_result)
                        {
                            HKRequestManager.getInstance().reqEquipPositionRefine((byte)equip_pos.equip_position, lockList, needDiamond);
                        }
                    }, msgTips, null, "Cancel", "Confirm");
                }
            }
            else if (button == replaceBtn)
            {
                HKRequestManager.getInstance().reqEquipPositionRefine_Save((byte)equip_pos.equip_position);
            }
        }

        #endregion

        [DoNotGen]
        public override void AutoSelect()
        {

            base.AutoSelect();
            equipContainer.CustomSelect(item =>
            {
                return item.equip_pos == HKItemDefine.装备部位.武器;
            });
        }


        /// <summary>
        /// _resetLockState true clears every lock, as on a slot click; Refresh and ExecuteSucceed
        /// pass false to keep the player's locks across a redraw.
        /// </summary>
        public void SetMainEquip(HKItemDefine.装备部位 _equipPos, bool showEffect, bool _resetLockState = true)
        {
            base.SetMainEquip(_equipPos, showEffect);
            if (mainItem.itemModel == null)
            {
                mainItem.SetNameState(HKItemDefine.GetEquipPosName(_equipPos));
            }

            // With a preview present, each compare row first gets its current value, then its
            // preview value in the same row.
            if (equip_pos.refine_property_preview_1 != null)
            {
                SetBeforAttr(showEffect, _resetLockState);
                SetAfterProperty(showEffect);
                defaultContainer.SetActive(false);
                compareContainer.SetActive(true);
            }
            else
            {
                defaultContainer.SetActive(true);
                compareContainer.SetActive(false);
                // SetDefaultAttr unlocks the default rows, and OnLockStateChange passes that on to
                // the compare rows, so the locks to keep are taken first and set back after.
                List<bool> locks = propertyElementList.ConvertAll(e => e.GetLockState());
                SetDefaultAttr(showEffect);
                SetBeforAttr(showEffect, _resetLockState);
                // With a reset, every default row ends unlocked; otherwise the saved lock is
                // restored. Each write can reach OnLockStateChange, which mirrors it to the
                // compare row and recounts lockItemNum. locks[i] needs propertyElementList to be
                // at least as long as defaultElementList.
                for (int i = 0; i < defaultElementList.Count; i++)
                {
                    defaultElementList[i].lockToggle.value = !_resetLockState && locks[i];
                }
            }
        }

        public void Refresh()
        {
            // Redraws the same screen with no particle effect and with locks kept.
            SetMainEquip(e_p, false, false);
        }
        /// <summary>
        /// Reset clears each row's lock and text first. A property key of 0 marks a slot that is
        /// not opened and is passed as null, so that row shows the unactivated text.
        /// </summary>
        public void SetDefaultAttr(bool showEffect)
        {
            for (int i = 0; i < defaultElementList.Count; i++)
            {
                defaultElementList[i].Reset();
            }

            defaultElementList[0].SetBeforeProperty(equip_pos.refine_property_1.refine_property_key == 0 ? null : equip_pos.refine_property_1, showEffect);
            NGUITools.SetActive(defaultElementList[0].gameObject, true);
            defaultElementList[1].SetBeforeProperty(equip_pos.refine_property_2.refine_property_key == 0 ? null : equip_pos.refine_property_2, showEffect);
            NGUITools.SetActive(defaultElementList[1].gameObject, true);
            defaultElementList[2].SetBeforeProperty(equip_pos.refine_property_3.refine_property_key == 0 ? null : equip_pos.refine_property_3, showEffect);
            NGUITools.SetActive(defaultElementList[2].gameObject, true);
            defaultElementList[3].SetBeforeProperty(equip_pos.refine_property_4.refine_property_key == 0 ? null : equip_pos.refine_property_4, showEffect);
            NGUITools.SetActive(defaultElementList[3].gameObject, true);
        }

        /// <summary>
        /// Fills the current-value column, clears locks only when asked, recomputes costs, and sums
        /// the rows' fight values into gsLable.
        /// </summary>
        public void SetBeforAttr(bool _showEffect, bool _resetLockState)
        {

            for (int i = 0; i < propertyElementList.Count; i++)
            {
                if (_resetLockState)
                {
                    propertyElementList[i].Reset();
                }
            }

            propertyElementList[0].SetBeforeProperty(equip_pos.refine_property_1.refine_property_key == 0 ? null : equip_pos.refine_property_1, _showEffect);
            NGUITools.SetActive(propertyElementList[0].gameObject, true);
            propertyElementList[1].SetBeforeProperty(equip_pos.refine_property_2.refine_property_key == 0 ? null : equip_pos.refine_property_2, _showEffect);
            NGUITools.SetActive(propertyElementList[1].gameObject, true);
            propertyElementList[2].SetBeforeProperty(equip_pos.refine_property_3.refine_property_key == 0 ? null : equip_pos.refine_property_3, _showEffect);
            NGUITools.SetActive(propertyElementList[2].gameObject, true);
            propertyElementList[3].SetBeforeProperty(equip_pos.refine_property_4.refine_property_key == 0 ? null : equip_pos.refine_property_4, _showEffect);
            NGUITools.SetActive(propertyElementList[3].gameObject, true);

            SetMaterials();

            // Each row's fightValue was rebuilt by SetBeforeProperty above. For example, 12.6 +
            // 30.9 + 0 + 0 = 43.5, which floors to the label "43".
            float fightValue = 0;
            for (int i = 0; i < propertyElementList.Count; i++)
            {
                fightValue = fightValue + propertyElementList[i].fightValue;
            }
            gsLable.text = Mathf.FloorToInt(fightValue).ToString();
        }

        /// <summary>
        /// Preview entries with key 0 are skipped and later ones move up. If preview 2 is empty,
        /// previews 1 and 3 land in rows 0 and 1. Rows 2 and 3 keep blank preview labels, because
        /// SetBeforAttr ran first and its ClearData emptied them.
        /// </summary>
        public void SetAfterProperty(bool _showEffect)
        {
            int index = 0;
            if (equip_pos.refine_property_preview_1.refine_property_key != 0)
            {
                propertyElementList[index].SetAfterProperty(equip_pos.refine_property_preview_1, _showEffect);
                NGUITools.SetActive(propertyElementList[index].gameObject, true);
                index++;
            }
            if (equip_pos.refine_property_preview_2.refine_property_key != 0)
            {
                propertyElementList[index].SetAfterProperty(equip_pos.refine_property_preview_2, _showEffect);
                NGUITools.SetActive(propertyElementList[index].gameObject, true);
                index++;
            }
            if (equip_pos.refine_property_preview_3.refine_property_key != 0)
            {
                propertyElementList[index].SetAfterProperty(equip_pos.refine_property_preview_3, _showEffect);
                NGUITools.SetActive(propertyElementList[index].gameObject, true);
                index++;
            }
            if (equip_pos.refine_property_preview_4.refine_property_key != 0)
            {
                propertyElementList[index].SetAfterProperty(equip_pos.refine_property_preview_4, _showEffect);
                NGUITools.SetActive(propertyElementList[index].gameObject, true);
                index++;
            }

            SetMaterials();
        }


        /// <summary>
        /// Recomputes the refine cost from the slot's config and the player's stone count, and
        /// shows the replace button only while the preview is unsaved.
        /// </summary>
        [DoNotGen]
        public override void SetMaterials()
        {
            base.SetMaterials();
            if (equip_pos == null)
            {
                return;
            }
            NGUITools.SetActive(replaceBtn.gameObject, !equip_pos.is_save);

            table_equip_postion_xilian_config equipData =
                DataBaseManager<HKEquipPositionRefineManager, table_equip_postion_xilian_config>.GetInstance().GetData((int)equip_pos.equip_position);
            hasMaterialNum = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetCountByItemModelId(equipData.need_item_id);
            needMaterialNum = 0;
            // The tier comes from the lock count: for example, 2 locks read lock2_stone_num and
            // lock2_diamond_num.
            if (lockItemNum == 0)
            {
                needMaterialNum = equipData.nolock_stone_num;
                needDiamond = equipData.nolock_diamond_num;
            }
            else if (lockItemNum == 1)
            {
                needMaterialNum = equipData.lock1_stone_num;
                needDiamond = equipData.lock1_diamond_num;
            }
            else if (lockItemNum == 2)
            {
                needMaterialNum = equipData.lock2_stone_num;
                needDiamond = equipData.lock2_diamond_num;
            }
            else if (lockItemNum == 3)
            {
                needMaterialNum = equipData.lock3_stone_num;
                needDiamond = equipData.lock3_diamond_num;
            }

            materialItem.SetData(equipData.need_item_id);
            refine_expendLabel.text = HKFontColorDefine.SetExpendLabel(needMaterialNum, hasMaterialNum);
            // The label is set before the zeroing below, so it still shows the tier's diamond
            // price when stones would be used.
            lock_expendLabel.text = "钻石:" + needDiamond;
            // For example, with a tier needing 5 stones and 5 owned, needDiamond becomes 0 and the
            // click sends directly. With 4 owned it keeps the tier price and the player is asked
            // to confirm.
            if (needMaterialNum <= hasMaterialNum)
            {
                needDiamond = 0;
            }
        }

        /// <summary>
        /// Copies the changed toggle to the same index in the other list, so both row sets always
        /// show the same locks. It then recounts the locks and updates toggle visibility and cost.
        /// </summary>
        private void OnLockStateChange(HKRefineSingleProperty _element)
        {
            List<HKRefineSingleProperty> tempList = null;
            if (propertyElementList.Contains(_element))
            {
                tempList = propertyElementList;
                defaultElementList[propertyElementList.IndexOf(_element)].lockToggle.value = _element.lockToggle.value;
            }
            else if (defaultElementList.Contains(_element))
            {
                tempList = defaultElementList;
                propertyElementList[defaultElementList.IndexOf(_element)].lockToggle.value = _element.lockToggle.value;
            }

            // Counting one list is enough because the mirroring above keeps both lists equal.
            lockItemNum = 0;
            for (int i = 0; i < defaultElementList.Count; i++)
            {
                if (defaultElementList[i].GetLockState())
                {
                    lockItemNum++;
                }
            }

            // At three locks, the toggles of the unlocked rows are hidden in both lists so a
            // fourth cannot be set. Below three, all toggles are shown again.
            if (lockItemNum >= 3)
            {
                for (int i = 0; i < defaultElementList.Count; i++)
                {
                    if (!defaultElementList[i].GetLockState())
                    {
                        NGUITools.SetActive(propertyElementList[i].lockToggle.gameObject, false);
                        NGUITools.SetActive(defaultElementList[i].lockToggle.gameObject, false);
                    }
                }
            }
            else
            {
                for (int i = 0; i < defaultElementList.Count; i++)
                {
                    NGUITools.SetActive(propertyElementList[i].lockToggle.gameObject, true);
                    NGUITools.SetActive(defaultElementList[i].lockToggle.gameObject, true);
                }
            }
            // The lock count may have changed the cost tier.
            SetMaterials();
        }

        #region Notification

        /// <summary>
        /// Plays the sound, updates the slot in the equip list and redraws it. The particle effect
        /// plays only when execute_type is 1, and locks are kept.
        /// </summary>
        [DoNotGen]
        public void ExecuteSucceed(int execute_type)
        {
            base.ExecuteSucceed();
            HKAudio.Play("Sound_SceneFx_PenQi", 1f);
            equipContainer.ItemChange(equip_pos.equip_position);
            SetMainEquip(equip_pos.equip_position, execute_type == 1 ? true : false, false);
        }

        /// <summary>
        /// A slot picked by the player redraws with the default reset, so all locks are cleared.
        /// </summary>
        [DoNotGen]
        public override void OnEquipPositionItemClick(HKForgeEquipItem _item)
        {
            base.OnEquipPositionItemClick(_item);
            SetMainEquip(_item.equip_pos, false);
        }
        #endregion

        /// <summary>
        /// Opens the item source window for the refine stone; a face with no item model is ignored.
        /// </summary>
        private void OnMaterialItemClick(HKItemFace _item)
        {
            if (_item.itemModel == null)
            {
                return;
            }
            var tempWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUIItemFromWindow_New>(HKUIDefine.WindowType.ItemFromWindow);
            if (tempWindow != null)
            {
                tempWindow.SetData(_item.itemModel.id);
            }
        }
    }
}
