/*
 * Runs the gem inlay window for one equipment position. It shows that position's four gem slots, a
 * grid of owned gems of the slot types, and a progress bar for the total inlaid gem level.
 * SetMainEquip drives each refresh: it stores the current bonus tier, rebuilds the slots (which
 * also refills gemTypeList and lock_count), then rebuilds the gem grid from those types, so
 * SetGemSlotData must run before SetGemMaterials. Clicks on gems, slots and buttons send inlay,
 * remove or drill requests keyed by e_p and a 1-based slot index. The success callbacks then call
 * ExecuteSucceed, which announces a new bonus tier, refreshes through SetMainEquip and plays
 * per-slot effects.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using System.Linq;
using GameCoreLib;

/// <summary>
/// Ui HK Inlay.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.Forge_Inlay, LayerType = WindowLayerType.ModalWindow)]
public class HKInlay : HKForgeBaseUI
{
    /// <summary>
    /// The model componen.
    /// </summary>
    public HKUINativeComponent modelComponen;

    /// <summary>
    /// The global progress.
    /// </summary>
    public UIProgressBar globalProgress;

    /// <summary>
    /// The global progress panel.
    /// </summary>
    public UIPanel globalProgressPanel;

    /// <summary>
    /// The global progress label.
    /// </summary>
    public UILabel global_progress_label;

    /// <summary>
    /// The auto make slot button.
    /// </summary>
    public UIButton autoMakeSlotBtn;

    /// <summary>
    /// The auto inlay button.
    /// </summary>
    public UIButton autoInlayBtn;

    /// <summary>
    /// The auto remove button.
    /// </summary>
    public UIButton autoRemoveBtn;

    /// <summary>
    /// The addition button.
    /// </summary>
    public UIButton additionBtn;

    /// <summary>
    /// The preview button.
    /// </summary>
    public UIButton previewBtn;

    /// <summary>
    /// The merge button.
    /// </summary>
    public UIButton mergeBtn;

    /// <summary>
    /// The inlay tip.
    /// </summary>
    public UILabel inlayTip;

    /// <summary>
    /// GS Power.
    /// </summary>
    public UILabel gsLable;

    /// <summary>
    /// The gem item prefab.
    /// </summary>
    public GameObject gemItemPrefab;

    /// <summary>
    /// The gem_grid.
    /// </summary>
    public UIGrid gem_grid;

    /// <summary>
    /// The gem item list.
    /// </summary>
    public List<HKItemFace> gemItemList;

    /// <summary>
    /// The scroll bar.
    /// </summary>
    public UIScrollBar scrollBar;

    /// <summary>
    /// The gem slot item list.
    /// </summary>
    public List<HKGemSlot> gemSlotItemList;

    /// <summary>
    /// The gem slot selected sp.
    /// </summary>
    public UISprite gemSlotSelectedSp;

    /// <summary>
    /// The gem type list.
    /// </summary>
    public List<int> gemTypeList = new List<int>();

    /// <summary>
    /// The lock count.
    /// </summary>
    public int lock_count;

    /// <summary>
    /// The current slot.
    /// </summary>
    public HKGemSlot currentSlot;

    /// <summary>
    /// The global model.
    /// </summary>
    table_equip_postion_inlay_ext global_ext_model;

    /// <summary>
    /// The avatar comp.
    /// </summary>
    private HKUIAvatarComponent avatarComp;

    /// <summary>
    /// Awake this instance.
    /// </summary>
    void Awake()
    {
        // Each slot gets the shared click handler and a 1-based slot_index: list entry 0 becomes
        // slot 1. Requests, GetGemSlotVo and GetGemSlotByIndex use this 1-based number, while
        // SetGemSlot and the success callbacks index gemSlotItemList from 0.
        for (int i = 0; i < gemSlotItemList.Count; i++)
        {
            gemSlotItemList[i].onItemClick = GemItemClick;

            gemSlotItemList[i].slot_index = (i + 1);
        }

        // All six buttons share OnBtnClick, which tells them apart by comparing UIButton.current
        // against each field.
        EventDelegate.Add(autoInlayBtn.onClick, OnBtnClick);

        EventDelegate.Add(autoRemoveBtn.onClick, OnBtnClick);

        EventDelegate.Add(autoMakeSlotBtn.onClick, OnBtnClick);

        EventDelegate.Add(additionBtn.onClick, OnBtnClick);

        EventDelegate.Add(previewBtn.onClick, OnBtnClick);

        EventDelegate.Add(mergeBtn.onClick, OnBtnClick);

        // The selection highlight stays hidden until GemItemClick moves it onto a slot.
        gemSlotSelectedSp.enabled = false;

        // Any change of the progress value resizes the panel's clip region to match the new fill.
        EventDelegate.Add(globalProgress.onChange, () =>
        {
            SetGlobalProgressPanel();
        });
    }

    /// <summary>
    /// Auto selects the weapon position.
    /// </summary>
    public override void AutoSelect()
    {
        base.AutoSelect();

        // By default the equip position whose equip_pos is the weapon is selected.
        equipContainer.CustomSelect(_item => _item.equip_pos == HKItemDefine.装备部位.武器);
    }

    /// <summary>
    /// Sets the main equip.
    /// </summary>
    /// <param name="_equipPos">Equip position.</param>
    public override void SetMainEquip(HKItemDefine.装备部位 _equipPos, bool showEffect)
    {
        base.SetMainEquip(_equipPos, showEffect);

        // The tier stored here is the baseline that ExecuteSucceed compares against before it
        // calls this method again, so the assignment has to happen on every refresh.
        int _totalGemLv = HKSingletonMonoBehaviour<HKEquipPositionDataManager>.GetInstance().GetTotalInlayGemLv();

        global_ext_model = DataBaseManager<HKEquipPositionInlayExtManager, table_equip_postion_inlay_ext>.GetInstance().GetCurrLvData(_totalGemLv);

        HKDebug.Log("设置镶嵌的装备位", "g", "HKDEBUG");

        SetGemSlotData();

        SetGemMaterials();

        DelayUpdateCloth();
    }

    /// <summary>
    /// Sets the gem slot data.
    /// </summary>
    public void SetGemSlotData()
    {
        // Both are reset because SetGemSlot increments lock_count and appends to gemTypeList for
        // each of the four slots.
        lock_count = 0;

        gemTypeList.Clear();

        SetGemSlot(0, equip_pos.gem_slot_1);

        SetGemSlot(1, equip_pos.gem_slot_2);

        SetGemSlot(2, equip_pos.gem_slot_3);

        SetGemSlot(3, equip_pos.gem_slot_4);


        // The auto-drill button is shown only while at least one slot is still locked.
        NGUITools.SetActive(autoMakeSlotBtn.gameObject, lock_count != 0);



        // The shown power is the floored sum of every slot's fightValue; for example, 10.6 and
        // 20.7 give 31.3, shown as "31".
        float totalGs = 0;

        for (int i = 0; i < gemSlotItemList.Count; i++)
        {
            totalGs += gemSlotItemList[i].fightValue;
        }

        gsLable.text = Mathf.FloorToInt(totalGs) + "";

        SetGlobalProgress();
    }

    /// <summary>
    /// Sets the gem materials.
    /// </summary>
    public void SetGemMaterials()
    {
        // Each slot type appears once in gemTypeList, so gems of a type shared by several slots
        // are gathered only once.
        List<HKItemDataL> icons = new List<HKItemDataL>();

        for (int i = 0; i < gemTypeList.Count; i++)
        {
            icons.AddRange(HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getStoneByType(gemTypeList[i]));
        }

        // Gems with the highest grade_limit are listed first.
        icons = icons.OrderByDescending(l => l.itemModel.grade_limit).ToList();

        // The grid is filled in whole rows of four cells. For example, 9 gems give ceil(2.25) = 3
        // rows and 12 cells, with the last 3 cells cleared. No gems gives 0 rows, raised to 1, so
        // 4 empty cells are shown.
        int row = Mathf.CeilToInt(icons.Count / 4f);

        if (row < 1) row = 1;

        int total = (int)(row * 4);

        for (int i = 0; i < total; i++)
        {
            HKItemFace _face = null;

            // Cells are reused and only created when more are needed. Extra old cells beyond total
            // are cleared and hidden after this loop.
            if (i < gemItemList.Count)
            {
                _face = gemItemList[i];
            }
            else
            {
                var obj = GameObject.Instantiate(gemItemPrefab);

                obj.transform.parent = gem_grid.transform;
                obj.transform.localScale = Vector3.one;

                _face = obj.GetComponent<HKItemFace>();

                gemItemList.Add(_face);
            }

            _face.gameObject.SetActive(true);

            _face.name = i.ToString();

            if (i < icons.Count)
            {
                _face.SetData(icons[i], HKItemDefine.装备部位.无);

                // A gem is marked when any slot, of any type, is empty or holds a gem with a lower
                // grade_limit, as decided by CompareGem.
                bool hasLargeStage = false;

                for (int j = 0; j < gemSlotItemList.Count; j++)
                {
                    if (CompareGem(gemSlotItemList[j].gem_model, icons[i].itemModel))
                    {
                        hasLargeStage = true;

                        break;
                    }
                }

                _face.SetMarkState(hasLargeStage);
            }
            else
            {
                _face.ClearData();
            }

            // The handler is set again on every pass, so both reused and new cells route to
            // OnGemItemClick.
            _face.onItemClick = OnGemItemClick;
        }

        for (int i = total; i < gemItemList.Count; i++)
        {
            gemItemList[i].ClearData();

            gemItemList[i].gameObject.SetActive(false);
        }

        // After the grid is laid out, the scroll bar goes back to the start.
        gem_grid.repositionNow = true;

        gem_grid.onReposition = () =>
        {
            scrollBar.value = 0;
        };
    }

    /// <summary>
    /// Compares the gem.
    /// </summary>
    /// <returns><c>true</c> if this instance comparegem the specified _source _target; otherwise, <c>false</c>.</returns>
    /// <param name="_source">Source.</param>
    /// <param name="_target">Target.</param>
    private bool CompareGem(table_item_model _source, table_item_model _target)
    {
        // Returns true when the slot is empty and a candidate exists, or when the candidate's
        // grade is strictly higher. For example, slot grade 3 against candidate 5 gives true, and
        // equal grades give false.
        if (_source == null && _target != null) return true;

        if (_target == null) return false;

        return _target.grade_limit > _source.grade_limit;
    }

    /// <summary>
    /// Raises the gem item click event.
    /// </summary>
    /// <param name="_item">Item.</param>
    private void OnGemItemClick(HKItemFace _item)
    {
        // Cleared padding cells have no itemData, so clicks on them do nothing.
        if (_item.itemData == null) return;

        HKAudio.Play("Sound_UI_Item_Selected", 1f);

        var win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUICommonItemTipsWindow>(HKUIDefine.WindowType.CommonItemTipsWindow, false);

        win.setItemData(_item.itemModel, true);

        win.AddButton("Embed", () =>
        {
            // Embedding needs a slot chosen earlier through GemItemClick.
            if (currentSlot == null)
            {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Select a slot to embed", 0);

                return;
            }

            // A gem with the same id as the one already in the selected slot is rejected with a
            // message.
            if (currentSlot.gem_model != null && _item.itemModel.id == currentSlot.gem_model.id)
            {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("选中宝石和已经镶嵌宝石相同", 0);

                return;
            }

            // Sends the position, the 1-based slot index and the gem's model id; the view
            // refreshes only later, through InlayGemSucceed.
            HKRequestManager.getInstance().reqEquipPositionInlay((byte)e_p, (byte)(currentSlot.slot_index), _item.itemData.itemModelId);

            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.CommonItemTipsWindow, true);

        }, null);

        win.RefreshButtonsGrid();
    }

    /// <summary>
    /// Sets the global progress.
    /// </summary>
    public void SetGlobalProgress()
    {
        int _totalGemLv = HKSingletonMonoBehaviour<HKEquipPositionDataManager>.GetInstance().GetTotalInlayGemLv();

        // The bar measures progress toward the next bonus tier.
        var model = DataBaseManager<HKEquipPositionInlayExtManager, table_equip_postion_inlay_ext>.GetInstance().GetNextLvData(_totalGemLv);

        // At the top tier there is no next tier, so the current tier's count_level becomes the
        // target and the bar reads full or more.
        float maxLv = (model != null)? model.count_level : DataBaseManager<HKEquipPositionInlayExtManager, table_equip_postion_inlay_ext>.GetInstance().GetCurrLvData(_totalGemLv).count_level;

        global_progress_label.text = string.Format("Total gem level {0}", maxLv);

        // For example, a total gem level of 14 with a next tier at 20 gives a value of 0.7.
        globalProgress.value = _totalGemLv / (float)(maxLv);
    }

	/// <summary>
	/// Sets the gem slot.
	/// </summary>
	/// <param name="ind">Ind.</param>
	/// <param name="gem_id">Gem_id.</param>
	private void SetGemSlot(int ind, int gem_id)
	{
	    // ind is 0-based, matching the list position.
	    var slot = gemSlotItemList[ind];

	    table_item_model _model = null;

	    // A gem_id of 0 marks an empty slot and leaves _model null.
	    if (gem_id != 0)
	    {
	        _model = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(gem_id);
	    }

	    slot.SetData(_model, equip_pos);

	    // Locked slots are counted so SetGemSlotData can decide whether to show the auto-drill
	    // button.
	    if (slot.locked)
	    {
	        lock_count++;
	    }

	    // GetGemSlotVo takes the 1-based slot number, hence ind + 1.
	    var SlotVo = equip_pos.gem_slot_model.GetGemSlotVo(ind + 1);

		// Gem types are collected without duplicates for SetGemMaterials.
		if (!gemTypeList.Contains(SlotVo.gem_type))
		{
			gemTypeList.Add(SlotVo.gem_type);
        }

	}

    /// <summary>
    /// Raises the gem item click event.
    /// </summary>
    /// <param name="_item">Item.</param>
    private void GemItemClick(HKGemSlot _item)
    {
        // The clicked slot becomes the target of a later Embed from the gem grid.
        currentSlot = _item;

        // The highlight is reparented under the slot and centered on it.
        gemSlotSelectedSp.transform.parent = _item.transform;

        gemSlotSelectedSp.transform.localPosition = Vector3.zero;

        gemSlotSelectedSp.enabled = true;

        HKAudio.Play("Sound_UI_Item_Selected", 1f);

        // A filled slot offers removal; an empty one may offer drilling.
        if (_item.gem_model != null)
        {
            var win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUICommonItemTipsWindow>(HKUIDefine.WindowType.CommonItemTipsWindow, false);

            win.setItemData(_item.gem_model, true);

            win.AddButton("Remove", () =>
            {
                // Removal uses the slot's 1-based index; the view refreshes later through
                // RemoveGemSucceed.
                HKRequestManager.getInstance().reqEquipPositionInlay_Remove((byte)e_p, (byte)(_item.slot_index));

                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.CommonItemTipsWindow, true);

            }, null);

            win.RefreshButtonsGrid();
        }
        else
        {
            int gemId = equip_pos.GetGemSlotByIndex(_item.slot_index);

            var SlotVo = equip_pos.gem_slot_model.GetGemSlotVo(_item.slot_index);

            var roleVo = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data;

            // The drill dialog opens only for an empty slot whose open_level is above the hero's
            // level, quoting that slot's diamond_num.
            if (gemId == 0 && equip_pos.GetGemSlotByIndex(_item.slot_index) == 0 && SlotVo.open_level > roleVo.level)
            {
                HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openCommonDialogWindow((result, obj) =>
                {
                    if (result)
                    {
                        // The drill request is sent only when the dialog returns a confirming
                        // result.
                        HKRequestManager.getInstance().reqEquipPositionInlay_MakeSlot((byte)e_p, (byte)(_item.slot_index));
                    }

                }, string.Format("Spend {0} diamonds to drill?", SlotVo.diamond_num), null, "Cancel", "Confirm", NGUIText.Alignment.Center, false, true, true);
            }
        }
    }

    /// <summary>
    /// Raises the button click event.
    /// </summary>
    private void OnBtnClick()
    {
        UIButton _current = UIButton.current;

        if (_current == autoMakeSlotBtn)
        {
            // The quoted cost is the sum of open_diamond over every slot in the list.
            int diamond = 0;

            for (int i = 0; i < gemSlotItemList.Count; i++)
            {
                diamond += gemSlotItemList[i].open_diamond;
            }

            HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openCommonDialogWindow((result, obj) =>
            {
                if (result)
                {
                    HKRequestManager.getInstance().reqEquipPositionInlay_MakeSlot_Auto((byte)e_p);
                }

            }, string.Format("Spend {0} diamonds to drill?", diamond), null, "Cancel", "Confirm", NGUIText.Alignment.Center, false, true, true);
        }
        else if (_current == autoInlayBtn)
        {
            // Auto-inlay is left entirely to the request for the current position e_p.
            HKRequestManager.getInstance().reqEquipPositionInlay_Auto((byte)e_p);
        }
        else if (_current == additionBtn)
        {
            // Opens the extension window on its inlay bonus view.
            var win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKForgeExtWindow>(HKUIDefine.WindowType.ForgeExtWindow, false);

            win.ShowInlayExtUI();
        }
        else if (_current == previewBtn)
        {
            var humanAvatarWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKHumanAvatarPreviewWindow>(HKUIDefine.WindowType.HumanAvatarPreviewWindow, false);

            if (humanAvatarWindow != null)
            {
                humanAvatarWindow.ShowGemEffectUI();
            }
        }
        else if (_current == mergeBtn)
        {
            var win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKItemMergeWindow>(HKUIDefine.WindowType.ItemMergeWindow, false);

            // The merge window opens on its gem merge tab.
            win.SelectTabByModuleType(HKModuleDefine.moduleType.Merge_Gem);
        }
        else if (_current == autoRemoveBtn)
        {
            // flag stays true only when every slot is empty; remove-all is requested only if at
            // least one slot holds a gem.
            bool flag = true;

            for (int i = 0; i < gemSlotItemList.Count; i++)
            {
                if (gemSlotItemList[i].gem_model != null)
                {
                    flag = false;

                    break;
                }
            }

            if (!flag)
            {
                HKRequestManager.getInstance().reqEquipPositionInlay_Remove_All((byte)e_p);
            }
        }
    }

    /// <summary>
    /// Executes the succeed.
    /// </summary>
    public override void ExecuteSucceed()
    {
        base.ExecuteSucceed();

        int _totalGemLv = HKSingletonMonoBehaviour<HKEquipPositionDataManager>.GetInstance().GetTotalInlayGemLv();

        // The tier is looked up again after the change so it can be compared with the one stored
        // by the last SetMainEquip.
        var tlgetm = DataBaseManager<HKEquipPositionInlayExtManager, table_equip_postion_inlay_ext>.GetInstance().GetCurrLvData(_totalGemLv);

        if (tlgetm != null && global_ext_model != tlgetm)
        {
            // The congratulation tip appears only when the tier changed and either no tier was
            // stored before or the new count_level is higher; a drop in tier shows nothing.
            if (global_ext_model == null || tlgetm.count_level > global_ext_model.count_level)
            {
                ShowGlobalExtTip(string.Format("Congrats, you have obtained Lv. {0} Embed Bonus", tlgetm.count_level), new UnityEngine.Vector3(60, 165, 0));
            }
        }

        // A full refresh, which also overwrites global_ext_model with the new tier.
        SetMainEquip(e_p, true);

        // Lets the equipment list update the entry for this position.
        equipContainer.ItemChange(equip_pos.equip_position);
    }

    /// <summary>
    /// 镶嵌宝石成功
    /// </summary>
    public void InlayGemSucceed(List<int> _inds)
    {
        HKAudio.Play("Sound_UI_Fx_StarIn", 1f);

        ExecuteSucceed();

        // _inds are 0-based positions in gemSlotItemList; effects play after the refresh so they
        // show on the updated slots.
        for (int i = 0; i < _inds.Count; i++)
        {
            gemSlotItemList[_inds[i]].ShowInlayPar();
        }
    }

    /// <summary>
    /// 移除宝石成功
    /// </summary>
    public void RemoveGemSucceed(List<int> _inds)
    {
        HKAudio.Play("Sound_UI_Item_Punch", 1f);

        ExecuteSucceed();

        for (int i = 0; i < _inds.Count; i++)
        {
            // Removal plays the same opening effect as drilling.
            gemSlotItemList[_inds[i]].ShowOpenPar();
        }
    }

    /// <summary>
    /// 打孔成功
    /// </summary>
    public void OpenSlotSucceed(List<int> _inds)
    {
        HKAudio.Play("Sound_UI_Item_Punch", 1f);

        ExecuteSucceed();

        for (int i = 0; i < _inds.Count; i++)
        {
            // Each newly drilled slot plays its opening effect.
            gemSlotItemList[_inds[i]].ShowOpenPar();
        }
    }
    public override void OnEquipPositionItemClick(HKForgeEquipItem _item)
    {
        base.OnEquipPositionItemClick(_item);

        // Switching positions drops the selected slot and hides the highlight, so a later Embed
        // cannot target a slot chosen for the previous position.
        if (currentSlot != null)
        {
            currentSlot = null;

            gemSlotSelectedSp.enabled = false;
        }

        // Rebuilds the slots and grid for the newly clicked position, without the effect flag.
        SetMainEquip(_item.equip_pos, false);
    }

    /// <summary>
    /// Delays the update cloth.
    /// </summary>
    private void DelayUpdateCloth()
    {
    }

    /// <summary>
    /// Sets the global progress panel.
    /// </summary>
    public void SetGlobalProgressPanel()
    {
        var _particleSys = globalProgressPanel.GetComponent<HKParticleSystemClipper>();

        if (_particleSys != null)
        {
            // Any particle clipper on the panel clips again whenever the fill changes.
            _particleSys.Clip();
        }

        // The clip region is 360 units high, shifted down by the unfilled share. For example, a
        // value of 1 gives an offset of 0, and a value of 0.25 gives -270.
        globalProgressPanel.baseClipRegion = new Vector4(0, (1 - globalProgress.value) * -360, 100, 360);
    }
}
