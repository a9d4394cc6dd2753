/*
 * Shows one count-reward chest of the lottery activity: SetData reads the shared activity
 * manager's draw count and claimed chest ids to fill both labels and choose the icon sprite and
 * tint, and a click is passed on to OnChestClick with this chest.
 */
using UnityEngine;

public class HKDuoBaoChest : MonoBehaviour
{
    public UISprite icon;

    public UILabel titleLabel;

    public UILabel countLabel;

    public onChestClickDelegate OnChestClick;

    public table_lottery_activity_count_reward model;

    public void SetData(table_lottery_activity_count_reward _model)
    {
        this.model = _model;

        int DuoBao_Count = HKSingletonMonoBehaviour<HKWonderfulActivityDataManager>.GetInstance().DuoBao_Count;
        // The count shown is capped at lottery_count, so with 7 draws toward a 5-draw chest it
        // passes 5, not 7.
        this.countLabel.text = HKFontColorDefine.SetExpendLabel(model.lottery_count, DuoBao_Count <= model.lottery_count ? DuoBao_Count : model.lottery_count, true, "[{0}]{1}/{2}[-]");
        this.titleLabel.text = string.Format("{0} times to claim", model.lottery_count);

        // A chest whose id is in DuoBao_ChestIds gets the unlocked gold sprite whatever the count
        // is.
        if (HKSingletonMonoBehaviour<HKWonderfulActivityDataManager>.GetInstance().DuoBao_ChestIds.Contains(model.id))
        {
            this.icon.spriteName = "Icon_Award_Gold";
            this.icon.color = Color.white;
            this.titleLabel.color = HKFontColorDefine.ToRGBColor(HKFontColorDefine.H_E9E5B9);
        }
        else
        {
            this.icon.spriteName = "Icon_Award_Gold_Locked";

            // Once enough draws are made, the locked sprite shows at full white with the light
            // title; below that it is tinted black with the darker title.
            if (DuoBao_Count >= model.lottery_count)
            {
               
                this.icon.color = Color.white;               
                this.titleLabel.color = HKFontColorDefine.ToRGBColor(HKFontColorDefine.H_E9E5B9);
            }
            else
            {
                this.icon.spriteName = "Icon_Award_Gold_Locked";
                this.icon.color = Color.black;                
                this.titleLabel.color = HKFontColorDefine.ToRGBColor(HKFontColorDefine.H_4A5C87);
            }
        }
    }

    void OnClick()
    {
        // A click does nothing when no handler is attached.
        if (OnChestClick != null)
        {
            OnChestClick(this);
        }
    }

    public delegate void onChestClickDelegate(HKDuoBaoChest _chest);
}
