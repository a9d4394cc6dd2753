/*
 * Shows one battlefield row of the guild war: four guild names in two pairs. Names 1 and 2 are
 * checked against vectoryGuildName1, and names 3 and 4 against vectoryGuildName2. A winner's name
 * is green and its victory sprite is shown. A null model shows noContentObj instead.
 */
using UnityEngine;

public class HKUIGuildFightingItem : MonoBehaviour {

    public HKGuildDefine.FightType currFightType;
    public UILabel labelType;
    public UILabel[] labelGuildNames;
    public UISprite[] spriteVectorys;
    public GameObject contentObj;
    public GameObject noContentObj;

    //***************************************************************************
    public void SetData(HKUIGuildFightingItemModel _model)
    {
        // The title comes from the row's own currFightType and is written even when the model is
        // null.
        labelType.text = string.Format("[{1}]Lv.{0}[-] [{2}] Battlefield Qualification :", currFightType, HKFontColorDefine.H_C7E9EF, HKFontColorDefine.H_99ADE5);

        SetLableState(_model != null);
        if (_model == null)
        {
            return;
        }

        string green = string.Format("[{0}]", HKFontColorDefine.H_1ECD9B);
        string blue = string.Format("[{0}]", HKFontColorDefine.H_99ADE5);
        // labelGuildNames and spriteVectorys need at least four entries each.
        labelGuildNames[0].text = string.Format("{1}{0}", _model.guildName1, _model.guildName1 == _model.vectoryGuildName1 ? green : blue);
        labelGuildNames[1].text = string.Format("{1}{0}", _model.guildName2, _model.guildName2 == _model.vectoryGuildName1 ? green : blue);
        labelGuildNames[2].text = string.Format("{1}{0}", _model.guildName3, _model.guildName3 == _model.vectoryGuildName2 ? green : blue);
        labelGuildNames[3].text = string.Format("{1}{0}", _model.guildName4, _model.guildName4 == _model.vectoryGuildName2 ? green : blue);

        // A sprite needs a non-empty winner. For example, an empty guildName1 and an empty
        // vectoryGuildName1 turn the label green, but the sprite stays hidden.
        CommonTools.SetActive(spriteVectorys[0], _model.guildName1 == _model.vectoryGuildName1 && !string.IsNullOrEmpty(_model.vectoryGuildName1));
        CommonTools.SetActive(spriteVectorys[1], _model.guildName2 == _model.vectoryGuildName1 && !string.IsNullOrEmpty(_model.vectoryGuildName1));
        CommonTools.SetActive(spriteVectorys[2], _model.guildName3 == _model.vectoryGuildName2 && !string.IsNullOrEmpty(_model.vectoryGuildName2));
        CommonTools.SetActive(spriteVectorys[3], _model.guildName4 == _model.vectoryGuildName2 && !string.IsNullOrEmpty(_model.vectoryGuildName2));
    }

    void SetLableState(bool _show)
    {
        contentObj.SetActive(_show);
        noContentObj.SetActive(!_show);
    }

}

/// <summary>
/// Data for one battlefield. The first winner name applies to guilds 1 and 2, and the second to
/// guilds 3 and 4.
/// </summary>
public class HKUIGuildFightingItemModel
{
    public HKGuildDefine.FightType currType;
    public string guildName1;
    public string guildName2;
    // one vectorty guildName
    public string vectoryGuildName1;

    public string guildName3;
    public string guildName4;
    // two vectorty guildName
    public string vectoryGuildName2;

}
