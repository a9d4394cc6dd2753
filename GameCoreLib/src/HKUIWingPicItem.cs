/*
 * Draws one wing card in a selectable grid. In one SetData pass it sets the picture (blackened
 * while the wing is unowned), grade background and effect, wear flag, level and name label, the
 * chip progress and unlock text for unowned wings, the grid item for owned wings, and a red dot
 * chosen by view type. Callers toggle the selection highlight and gray overlay afterwards through
 * ChangeSelectedState and SetGrayBgState. OnClick passes the card's data, not the card, to mClick.
 */
using UnityEngine;

public class HKUIWingPicItem : MonoBehaviour
{
    [HideInInspector]
    public bool canClickShowData = true;

    public UISprite selectBg;

    public UISprite wearingFlag;

    public UILabel progressLabel;

    public UISprite wingPic;

    public UISprite wingGradeBg;

    public UISprite grayBg;

    public UILabel levelLabel;

    public HKUIWingGridItem gridItem;

    public UISprite redDot;

    public UILabel unlockLabel;

    public HKUIParticleComponent fxGo;

    public HKUIParticleComponent gradeFx;

    public UIProgressBar chipProgress;

    public HKWingItemData data;

    public HKUIWingPicItem.MenuClick mClick;

    /// <summary>
    /// Null data returns early and keeps the previous card content. The view type defaults to
    /// WingMainView and affects only which red-dot check runs.
    /// </summary>
    public void SetData(HKWingItemData _data, HKUIWingPicGridPart.WingViewType _viewType = HKUIWingPicGridPart.WingViewType.WingMainView)
    {
        if (_data == null)
        {
            return;
        }

        this.data = _data;
        this.wingPic.spriteName = this.data.Data.pic_name;
        this.SetWearFlag(this.data.GotState == HKWingItemData.WingGotState.WearingState);
        this.SetWingGrade();
        // Unowned cards put the level and progress labels on one row at y -26 and show chip
        // progress. Owned cards clear the progress text, move the level label to y -32 and hide
        // the bar.
        if (this.data.GotState == HKWingItemData.WingGotState.UnGotState)
        {
            this.progressLabel.text = HKSingletonMonoBehaviour<HKWingDataManager>.GetInstance().GetWingChipsItemCollectCount(this.data);
            this.levelLabel.transform.localPosition = new UnityEngine.Vector3(-97.5f, -26f, 0f);
            this.progressLabel.transform.localPosition = new UnityEngine.Vector3(90f, -26f, 0f);
            if (null != this.chipProgress)
            {
                this.chipProgress.gameObject.SetActive(true);
                this.chipProgress.value = HKSingletonMonoBehaviour<HKWingDataManager>.GetInstance().GetWingChipsPercent(this.data);
            }

            CommonTools.SetSpriteBlack(this.wingPic, true);
        }
        else
        {
            this.progressLabel.text = string.Empty;
            this.levelLabel.transform.localPosition = new UnityEngine.Vector3(-97.5f, -32f, 0f);
            if (null != this.chipProgress)
            {
                this.chipProgress.gameObject.SetActive(false);
            }

            CommonTools.SetSpriteBlack(this.wingPic, false);
        }

        if (this.data.GotState == HKWingItemData.WingGotState.UnGotState)
        {
            // Activatable means the chip count for the compose item meets the required number. For
            // example, 30 of 30 shows green "Activatable" with the streamer effect; 12 of 30 shows
            // red "Unactivated" with it off.
            if (HKSingletonMonoBehaviour<HKWingDataManager>.GetInstance().GetWingChipsCountById(this.data.Data.compose_item_id) >= this.data.Data.compose_item_num)
            {
                this.fxGo.ShowEffect("FX/UI/FX_UI_Streamer_light_chang_02", true);
                this.unlockLabel.text = string.Format("[28e299]{0}[-]", "Activatable");
            }
            else
            {
                this.fxGo.ShowEffect("FX/UI/FX_UI_Streamer_light_chang_02", false);
                this.unlockLabel.text = string.Format("[ff5656]{0}[-]", "Unactivated");
            }
        }
        else
        {
            this.fxGo.ShowEffect("FX/UI/FX_UI_Streamer_light_chang_02", false);
        }

        // Only grades 6 and 7 turn a grade effect on; every other grade calls ShowEffect with
        // false to turn it off.
        if (this.data.Data.wing_grade == 6)
        {
            this.gradeFx.ShowEffect("FX/UI/FX_UI_Huanyi_Loop_Jihuo_Hong", true);
        }
        else if (this.data.Data.wing_grade == 7)
        {
            this.gradeFx.ShowEffect("FX/UI/FX_UI_Huanyi_Loop_Jihuo_Huang", true);
        }
        else
        {
            this.gradeFx.ShowEffect("FX/UI/FX_UI_Huanyi_Loop_Jihuo_Huang", false);
        }

        // Each SetData hides the gray overlay, so a caller wanting it must call SetGrayBgState
        // afterwards.
        this.SetGrayBgState(false);
        this.SetWhichPartShowByViewType(_viewType);
        this.SetSwitchPartShowRedDotByViewType(_viewType);
    }

    /// <summary>
    /// Grades 3 to 7 each map to a background sprite; any other grade sets an empty sprite name.
    /// </summary>
    private void SetWingGrade()
    {
        int wing_grade = this.data.Data.wing_grade;
        string spriteName = string.Empty;
        switch (wing_grade)
        {
            case 3:
                spriteName = "Icon_Wing_BG_Blue";
                break;
            case 4:
                spriteName = "Icon_Wing_BG_Purple";
                break;
            case 5:
                spriteName = "Icon_Wing_BG_Orange";
                break;
            case 6:
                spriteName = "Icon_Wing_BG_Red";
                break;
            case 7:
                spriteName = "Icon_Wing_BG_Gold";
                break;
        }

        this.wingGradeBg.spriteName = spriteName;
    }

    private void SetWearFlag(bool _isWearing)
    {
        this.wearingFlag.gameObject.SetActive(_isWearing);
    }

    public void ChangeSelectedState(bool _isSelect)
    {
        this.selectBg.gameObject.SetActive(_isSelect);
    }

    public void SetGrayBgState(bool _isShowGrayBg)
    {
        this.grayBg.gameObject.SetActive(_isShowGrayBg);
    }

    private void SetRedDotShow(bool _isShowRedDot)
    {
        this.redDot.gameObject.SetActive(_isShowRedDot);
    }

    /// <summary>
    /// Builds the label from quality colour, name and level. Level 4 gives "[hex]Name Lv.4[-]";
    /// level 0 gives the name followed by a trailing space. The grid item shows only for wings that
    /// are not unowned.
    /// </summary>
    private void SetWhichPartShowByViewType(HKUIWingPicGridPart.WingViewType _viewType)
    {
        this.levelLabel.gameObject.SetActive(true);
        int level = this.data.Level;
        string text = (level != 0) ? string.Format("Lv.{0}", level.ToString()) : string.Empty;
        this.levelLabel.text = string.Format("[{0}]{1} {2}[-]", HKItemDefine.GetQualityColorHex(this.data.Data.wing_grade), this.data.Data.name_i18n, text);
        if (this.data.GotState == HKWingItemData.WingGotState.UnGotState)
        {
            this.gridItem.gameObject.SetActive(false);
        }
        else
        {
            this.gridItem.gameObject.SetActive(true);
            this.gridItem.SetOtherViewGridShow(this.data);
        }
    }

    /// <summary>
    /// Each view type asks HKWingDataManager a different question; any other view type leaves the
    /// red dot as it was.
    /// </summary>
    private void SetSwitchPartShowRedDotByViewType(HKUIWingPicGridPart.WingViewType _viewType)
    {
        if (_viewType == HKUIWingPicGridPart.WingViewType.WingMainView)
        {
            this.SetRedDotShow(HKSingletonMonoBehaviour<HKWingDataManager>.GetInstance().IsOneWingCanShowRedDot(this.data.Id));
        }
        else if (_viewType == HKUIWingPicGridPart.WingViewType.WingUpgradeGridView)
        {
            this.SetRedDotShow(HKSingletonMonoBehaviour<HKWingDataManager>.GetInstance().IsOneWingCanUpgrid(this.data.Id));
        }
        else if (_viewType == HKUIWingPicGridPart.WingViewType.WingHuixiangView)
        {
            this.SetRedDotShow(HKSingletonMonoBehaviour<HKWingDataManager>.GetInstance().IsOneWingCanHuixiang(this.data.Id));
        }
        else if (_viewType == HKUIWingPicGridPart.WingViewType.WingInalyView)
        {
            this.SetRedDotShow(HKSingletonMonoBehaviour<HKWingDataManager>.GetInstance().IsOneWingCanFuwen(this.data.Id));
        }
    }

    /// <summary>
    /// The selection sound plays only when a handler is set.
    /// </summary>
    public void OnClick()
    {
        if (this.mClick != null)
        {
            this.mClick(this.data);
            HKAudio.Play("Sound_UI_Item_Selected", 1f);
        }
    }

    public delegate void MenuClick(HKWingItemData _item);
}
