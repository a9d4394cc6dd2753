using UnityEngine;

/// <summary>
/// One of the four gem slots on the inlay tab: shows the socketed gem, or an empty or locked
/// slot, and raises onItemClick when pressed.
/// </summary>
public class HKGemSlot : MonoBehaviour
{
    public delegate void OnItemClickDelegate(HKGemSlot _item);

    public UISprite iconSp;
    public UISprite qualitySp;
    public UILabel nameLabel;
    public UILabel lockLabel;
    public GameObject lockGo;
    public ParticleSystem inlayPar;
    public ParticleSystem openPar;

    public OnItemClickDelegate onItemClick = null;

    /// <summary>
    /// 1-based slot index, as the server counts slots; set by the inlay tab.
    /// </summary>
    public int slot_index;

    /// <summary>
    /// The socketed gem, null for an empty slot.
    /// </summary>
    public table_item_model gem_model;

    /// <summary>
    /// True while the slot is not drilled yet (empty and below its open level).
    /// </summary>
    public bool locked;

    /// <summary>
    /// Diamonds to drill this slot; 0 once it is open.
    /// </summary>
    public int open_diamond;

    /// <summary>
    /// Combat power the socketed gem adds; 0 when empty.
    /// </summary>
    public float fightValue;

    void Awake()
    {
        UIEventListener.Get(gameObject).onClick = delegate (GameObject _go)
        {
            if (onItemClick != null)
            {
                onItemClick(this);
            }
        };
    }

    /// <summary>
    /// Shows _model in this slot of _equipPos; a null model is an empty slot, locked while the
    /// slot id is 0 and the hero is below the slot's open level.
    /// </summary>
    public void SetData(table_item_model _model, HKEquipPosition _equipPos)
    {
        gem_model = _model;
        fightValue = _model != null ? _model.power : 0;

        EqiupPositionGemSlotVo slotVo = _equipPos != null && _equipPos.gem_slot_model != null ? _equipPos.gem_slot_model.GetGemSlotVo(slot_index) : null;
        int gemId = _equipPos != null ? _equipPos.GetGemSlotByIndex(slot_index) : 0;
        int heroLevel = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.level;
        locked = _model == null && gemId == 0 && slotVo != null && slotVo.open_level > heroLevel;
        open_diamond = locked ? slotVo.diamond_num : 0;

        if (lockGo != null)
        {
            lockGo.SetActive(locked);
        }
        if (lockLabel != null)
        {
            lockLabel.text = locked ? string.Format("Lv. {0}", slotVo.open_level) : string.Empty;
        }
        if (iconSp != null)
        {
            iconSp.gameObject.SetActive(_model != null);
            if (_model != null)
            {
                HKIconManager.SetImage(iconSp, HKAtlasDefine.ITEM_ICON_N, _model.icon, false);
            }
        }
        if (qualitySp != null)
        {
            qualitySp.gameObject.SetActive(_model != null);
            if (_model != null)
            {
                HKIconManager.SetImage(qualitySp, HKAtlasDefine.ITEM_ICON_N, HKItemDefine.GetQualityImage(_model.grade), false);
            }
        }
        if (nameLabel != null)
        {
            nameLabel.text = _model != null ? _model.name_i18n : string.Empty;
        }
    }

    /// <summary>
    /// Plays the socketing effect.
    /// </summary>
    public void ShowInlayPar()
    {
        PlayPar(inlayPar);
    }

    /// <summary>
    /// Plays the effect of a slot being opened or emptied.
    /// </summary>
    public void ShowOpenPar()
    {
        PlayPar(openPar);
    }

    void PlayPar(ParticleSystem _par)
    {
        if (_par == null)
        {
            return;
        }
        _par.gameObject.SetActive(false);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(_par, true, false);
    }
}
