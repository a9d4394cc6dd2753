/*
 * Fills one row of the guild-fight results: a header built from the row's own fight type, the
 * victor, up to two further guild names and a degraded guild. SetData does all the work. A null
 * model swaps the content object for the placeholder object and returns before any other label is
 * written, so those labels keep their previous text while hidden.
 */
using UnityEngine;
using XLua;

[Hotfix]
public class HKUIGuildFightOverItem : MonoBehaviour
{
    public HKGuildDefine.FightType currFightType;
    public UILabel labelType;
    public UILabel labelVectory;
    public UILabel labelGuildName2;
    public UILabel labelGuildName3;
    public UILabel labelFail;
    public GameObject contentObj;
    public GameObject noContentObj;

    public void SetData(HKUIGuildFightOverItemModel _model) {

        // The header uses the inspector field currFightType, not the model's currType, and is
        // written even when the model is null; {0} prints the enum name.
        labelType.text = string.Format("[{1}]Lv.{0}[-] [{2}] Battlefield Qualification :", currFightType, HKFontColorDefine.H_C7E9EF, HKFontColorDefine.H_99ADE5);

        SetLableState(null != _model);

        if (_model == null) {
            return;
        }

        setVectoryName(_model);

        // Only the first two names are shown; missing entries become blank and extra ones are
        // ignored.
        labelGuildName2.text = _model.guildNames.Count > 0 ? _model.guildNames[0] : string.Empty;
        labelGuildName3.text = _model.guildNames.Count > 1 ? _model.guildNames[1] : string.Empty;

        // A null or empty fail string clears the label instead of showing a bare "(Degrade)".
        if (string.IsNullOrEmpty(_model.fail)) {
            labelFail.text = string.Empty;
        } else {
            labelFail.text = string.Format("{0} (Degrade)", _model.fail);
        }          
    }

    /// <summary>
    /// Uses the model's currType: for FightType.S the victor is shown as is, otherwise a victor "A"
    /// becomes "A (Qualify)"; an empty victor blanks the label.
    /// </summary>
    void setVectoryName(HKUIGuildFightOverItemModel _model) {

        if (string.IsNullOrEmpty(_model.vectory)) {
            labelVectory.text = string.Empty;
            return;
        }

        if (_model.currType == HKGuildDefine.FightType.S) {
            labelVectory.text = _model.vectory;
        } else {
            labelVectory.text = string.Format("{0} (Qualify)", _model.vectory);
        }          
    }

    /// <summary>
    /// The two objects are always set to opposite states, so exactly one of them is visible.
    /// </summary>
    void SetLableState(bool _show) {

        contentObj.SetActive(_show);
        noContentObj.SetActive(!_show);
    }

}
