/*
 * A clickable icon for one lineage record. It shows a level progress fill, the level text, the
 * icon and a quality effect. It grays out when the record is not reached, and it shows a red dot
 * when the player can level it up. A click is passed to whoever set mClick, which receives the
 * item itself and can read Data.
 */
using GameCoreLib;
using UnityEngine;

public class HKUIXuetongRenleiItem : MonoBehaviour
{

    public delegate void EventClick_RenleiItem(HKUIXuetongRenleiItem _item);


    public UISprite progressBg;
    public UISprite iconSprite;
    public UILabel levelLabel;
    public UISprite grayMask;
    public UISprite selectedBg;
    public HKUINativeComponent fxHolder;
    public GameObject fxGameObject;
    public GameObject redDot;

    /// <summary>
    /// Set by the owning view. If it is left null, clicks do nothing and make no sound.
    /// </summary>
    public EventClick_RenleiItem mClick;

    [HideInInspector]
    public table_blood_lineage Data;

    private void Awake()
    {
        // The effect holder is set up in Awake, so it is ready before any SetData call.
        fxHolder.Init();

    }
    private void Start()
    {
    }

    public void SetData(table_blood_lineage _data)
    {
        // A null record leaves the item showing whatever it showed before.
        if (_data == null)
        {
            return;
        }
        this.Data = _data;
        // Casting to float avoids integer division. For example, level 3 of 10 gives a fill of
        // 0.3, and level 10 of 10 gives 1.
        this.progressBg.fillAmount = (float)_data.b_level / (float)_data.b_level_max * 1f;
        this.levelLabel.text = string.Format("Lv.{0}", _data.b_level);

        HKIconManager.SetImage(this.iconSprite, HKAtlasDefine.SKILL_ICON_New, _data.icon);
        // Every data refresh clears the selection highlight. The owner must reselect after calling
        // SetData.
        this.SetSelectState(false);

        // Both branches call the effect manager. Only the show flag differs, true when
        // special_effects has a name and false when it is empty, so a record without an effect
        // still gets a call with false.
        if (!string.IsNullOrEmpty(_data.special_effects))
        {
            HKSingletonMonoBehaviour<HKEffectManager>.Instance.ShowUIItemQualityEffect(this.iconSprite.transform.parent, "FX/UI/" + _data.special_effects, true, this.iconSprite.depth - 1);
        }
        else
        {
            HKSingletonMonoBehaviour<HKEffectManager>.Instance.ShowUIItemQualityEffect(this.iconSprite.transform.parent, "FX/UI/" + _data.special_effects, false, this.iconSprite.depth - 1);
        }

        // The gray mask is shown exactly when the record is not reached.
        this.grayMask.gameObject.SetActive(!_data.IsReach);

        bool _isCanLevelUp = false;
        // The red dot needs three things: the record is unlocked, the player holds at least the
        // item count needed for the next level, and the level is below its maximum. Holding 4
        // items when 5 are needed means no dot.
        if (HKSingletonMonoBehaviour<HKXuetongDataManager>.GetInstance().HasUnlockByData(_data))
        {
            int _needNum = HKSingletonMonoBehaviour<HKXuetongDataManager>.GetInstance().GetNextLevelNeedItem(_data.b_type, _data.b_index, _data.b_level, _data.IsReach);
            int _haveNum = CommonTools.GetHaveNum(_data.level_item_id);
            if (_haveNum >= _needNum && _data.b_level < _data.b_level_max)
            {
                _isCanLevelUp = true;
            }
        }

        this.redDot.SetActive(_isCanLevelUp);
    }

    public void SetSelectState(bool _isSelect)
    {
        this.selectedBg.gameObject.SetActive(_isSelect);
    }

    /// <summary>
    /// NGUI sends OnClick to this MonoBehaviour when its collider is clicked.
    /// </summary>
    private void OnClick()
    {
        if (this.mClick != null)
        {
            this.mClick(this);
            HKAudio.Play("Sound_UI_Item_Selected");
        }
    }
}
