/*
 * One red-envelope entry in a list. SetData copies a HKGuildRedEnvelopeVo into the labels, the two
 * mark objects and the background sprite. Clicks go to whatever handler the owning window put in
 * OnItemClick. The owner also toggles the selection highlight through SetSelectState.
 */
using UnityEngine;

public class HKGuildRedEnvelopeItem : MonoBehaviour
{
    public UISprite bgSp;
    public UILabel player_name_label;
    public UILabel param_label;
    public UILabel diamond_label;
    public UISprite selected_sprite;
    public GameObject openMarkGo;
    public GameObject noneMarkGo;

    public delegate void OnItemClickDelegate(HKGuildRedEnvelopeItem _item);

    /// <summary>
    /// Set by the owning window. While it is null, clicks on the item do nothing.
    /// </summary>
    public OnItemClickDelegate OnItemClick;

    public HKGuildRedEnvelopeVo voData;

    void OnClick()
    {
        if(OnItemClick != null)
        {
            OnItemClick(this);
        }
    }

    public void SetData(HKGuildRedEnvelopeVo _vo)
    {
        voData = _vo;
        player_name_label.text = voData.player_name;
        // A positive diamond amount takes priority over state, so the opened look is shown even
        // when the state is 派完.
        if(voData.diamond > 0)
        {
            diamond_label.gameObject.SetActive(true);
            diamond_label.text = string.Format("Obtained [{0}]{1}[-]", HKFontColorDefine.H_D53448, voData.diamond);
            openMarkGo.SetActive(false);
            noneMarkGo.SetActive(false);
            bgSp.spriteName = "DC_UI_Com_Hongbao_Open";
        } else if(voData.state == HKCustomDefine.公会红包状态.派完)
        {
            diamond_label.gameObject.SetActive(false);
            openMarkGo.SetActive(false);
            noneMarkGo.SetActive(true);
            bgSp.spriteName = "DC_UI_Com_Hongbao";
        } else
        {
            diamond_label.gameObject.SetActive(false);
            openMarkGo.SetActive(true);
            noneMarkGo.SetActive(false);
            bgSp.spriteName = "DC_UI_Com_Hongbao";
        }
        // The title comes from the red-envelope table row for model_id, whichever branch ran
        // above.
        var _model = DataBaseManager<HKGuildRedEnvelopeManager, table_guild_red_model>.GetInstance().GetData(_vo.model_id);
        param_label.text = _model.title_1_i18n;
    }

    public void SetSelectState(bool _selected)
    {
        if(selected_sprite != null)
        {
            selected_sprite.gameObject.SetActive(_selected);
        }
    }
}
