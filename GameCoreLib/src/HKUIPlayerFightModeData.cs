/*
 * Maps each fight mode to the text and button art shown for it in the player's mode picker.
 * GetFightModel builds a fresh HKPlayerFightModel on every call. It fills the name and description
 * with an NGUI color tag prefix and sets nameBG to a sprite name. HKUIPlayerFightModeItem then
 * copies these fields into its labels and sprite.
 */
using UnityEngine;

public class HKFightModeDefine
{
    public enum FightMode
    {
        /// <summary>
        /// 和平
        /// </summary>
        Peace = 0,

        /// <summary>
        /// 联盟
        /// </summary>
        Union = 1,

        /// <summary>
        /// 杀戮
        /// </summary>
        Kill = 2,

        /// <summary>
        /// 阵营
        /// </summary>
        Camp = 3,
    }
    

    /// <summary>
    /// Returns a new object on every call. For a value outside the four cases only fightModel is
    /// set, and name, des and nameBG stay null.
    /// </summary>
    public static HKPlayerFightModel GetFightModel(FightMode _fightModel)
    {
        HKPlayerFightModel _hkmodel = new HKPlayerFightModel();
        _hkmodel.fightModel = _fightModel;

        string _color = string.Empty;
        switch (_fightModel)
        {
            case FightMode.Peace:
                // The bracketed prefix is an NGUI color tag, so the label renders the whole text
                // in that color; name and des share the same prefix.
                _color = "[27DE3B]";
                _hkmodel.name = _color + "Peace";
                _hkmodel.des = _color + "Unable to attack each other";
                _hkmodel.nameBG = "DC_UI_Com_Button_Heping";
                //Peace
                break;
            case FightMode.Union:
                _color = "[2B9EF5]";
                _hkmodel.name = _color + "Alliance";
                _hkmodel.des = _color + "Unable to attack guild member or teammate";
                _hkmodel.nameBG = "DC_UI_Com_Button_Lianmeng";
                //Union
                break;
            case FightMode.Kill:
                _color = "[D53448]";
                _hkmodel.name = _color + "Slaughter";
                _hkmodel.des = _color + "Able to attack all";
                _hkmodel.nameBG = "DC_UI_Com_Button_Shalu";
                //Kill
                break;
            case FightMode.Camp:
                _color = "[FF872C]";
                _hkmodel.name = _color + "Camp";
                _hkmodel.des = _color + "Unable to attack camp member";
                _hkmodel.nameBG = "DC_UI_Com_Button_Duizhan";
                break;
        }

        return _hkmodel;
    }

}

public class HKPlayerFightModel
{
    public HKFightModeDefine.FightMode fightModel;//模式类型
    public string name;
    /// <summary>
    /// 描述
    /// </summary>
    public string des;
    /// <summary>
    /// 名称底图
    /// </summary>
    public string nameBG;
}
