/*
 * Shows one fight mode as a picker row. SetData stores the mode and fills the labels and
 * background sprite from HKFightModeDefine.GetFightModel, and GetFightMode returns the stored mode
 * when the row is clicked.
 */
using GameCoreLib;
using UnityEngine;

public class HKUIPlayerFightModeItem : MonoBehaviour
{
    public UILabel labelName;
    public UILabel labelDes;
    public UISprite spriteNameBG;
    private HKFightModeDefine.FightMode currFightMode;

    public void SetData(HKFightModeDefine.FightMode _fightMode)
    {
        currFightMode = _fightMode;
        HKPlayerFightModel _fightModel = HKFightModeDefine.GetFightModel(currFightMode);
        labelName.text = _fightModel.name;
        labelDes.text = _fightModel.des;
        spriteNameBG.spriteName = _fightModel.nameBG;
    }

    public HKFightModeDefine.FightMode GetFightMode()
    {
        return currFightMode;
    }
}
