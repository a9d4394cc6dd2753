/*
 * Shows one equipment suit tier for the hero's class. A step number selects a table_equip_suit
 * row, and SetData sets up a shared HKForgeExtBaseUI with progress for each position and the
 * suit's properties. The previous button shows only above step 1, and the next button only when a
 * row for step + 1 exists.
 */
using UnityEngine;

public class HKSuitExtUI : MonoBehaviour
{
    public UILabel TitleLabel;
    public UIButton preBtn;
    public UIButton nextBtn;
    public HKForgeExtBaseUI extUI;

    public table_equip_suit curr_suit;

    void Awake()
    {
        EventDelegate.Add(preBtn.onClick, OnBtnClick);
        EventDelegate.Add(nextBtn.onClick, OnBtnClick);
    }
    void OnBtnClick()
    {
    }

    public void SetData(int step)
    {
        // The row is looked up by the hero's occupation, so the steps shown belong to the current
        // character's class.
        table_equip_suit suit = DataBaseManager<HKEquipSuitManager, table_equip_suit>.GetInstance().GetDataByStep(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation, step);
        SetData(suit);
    }

    public void SetData(table_equip_suit _suit)
    {
        curr_suit = _suit;
        // At step 1 there is no lower tier, so the previous button is hidden.
        preBtn.gameObject.SetActive(curr_suit.equip_step>1);

        table_equip_suit nextSuit = DataBaseManager<HKEquipSuitManager, table_equip_suit>.GetInstance().GetDataByStep(curr_suit.occ_id, curr_suit.equip_step + 1);
        nextBtn.gameObject.SetActive(nextSuit!=null);

        extUI.gameObject.SetActive(true);

        // For each position, progress is the step of the item worn there, or 0 when nothing is
        // worn or the item has no model; at step 5 the caption reads "All gears reach Grade 5 and
        // above".
        extUI.SetPosProgress(curr_suit.equip_step, delegate(HKEquipPosition _ep)
        {
            HKItemDataL bodyItem = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetBodyItemByPosition(_ep.equip_position);
            if (bodyItem == null || bodyItem.itemModel == null)
            {
                return 0;
            }
            return bodyItem.itemModel.step;
        }, delegate()
           {
            return string.Format("All gears reach Grade {0} and above", curr_suit.equip_step);
        });

        // The callback reads curr_suit when it is called, so it reflects whichever suit the latest
        // SetData stored.
        extUI.SetProperty(delegate()
        {
            return curr_suit.baseProperty;
        });
    }
}
