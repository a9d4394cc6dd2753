/*
 * One selectable entry in the ShiLian list that holds its table_shilian_model and shows a name, an
 * icon, a selection marker and a status line. SetData stores the model, clears the marker and
 * derives the status from HKShiLianManager.GetState. The owning window then toggles the marker
 * through ChangeSelected. VerifySelected compares the hero level with open_level and sends a
 * message when the level is too low.
 */
using UnityEngine;

public class HKUIShiLianToggle : MonoBehaviour
{
    /// <summary>
    /// 名称
    /// </summary>
    public UILabel labelName;
    /// <summary>
    /// 类型图标
    /// </summary>
    public UISprite spriteicon;
    /// <summary>
    /// 选中标记
    /// </summary>
    public UISprite spriteSelected;
    /// <summary>
    /// 类型para
    /// </summary>
    public UILabel labelState;


    /// <summary>
    /// item数据
    /// </summary>
    public table_shilian_model currModel;

    /// <summary>
    /// 设置item数据
    /// </summary>
    /// <param name="_model">item数据</param>
    public void SetData(table_shilian_model _model)
    {
        this.currModel = _model;
        this.labelName.text = _model.shilian_name_i18n;
        HKIconManager.SetImage(spriteicon, HKAtlasDefine.CITY_ICON_N, currModel.icon, false);
        ChangeSelected(false);
        SetState();

    }

    /// <summary>
    /// 改变选中状态
    /// </summary>
    /// <param name="b">If set to <c>true</c> b.</param>
    public void ChangeSelected(bool b)
    {
        this.spriteSelected.gameObject.SetActive(b);
    }

    /// <summary>
    /// 验证是否可以被选中
    /// </summary>
    public bool VerifySelected()
    {
        int level = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.level;
        if (this.currModel.open_level > level)
        {
            // The message names the model, then false is returned so the caller can refuse the
            // selection.
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("Under level, unable to select {0}",this.currModel.shilian_name_i18n), 0);
            return false;
        }
        return true;
    }


    /// <summary>
    /// 设置状态
    /// </summary>
    public void SetState()
    {
        // State 1 shows "Clear". State 2 shows "Challenging" only when this id directly follows
        // lastModelId, for example id 5 with lastModelId 4, and "To be challenged" otherwise. Any
        // other state dims the icon and shows the unlock level.
        int state = HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().GetState(currModel);
        // The alpha is reset first because pooled items are reused and may still be dimmed from an
        // earlier model.
        spriteicon.alpha = 1;
        if (state == 1)
        {
            labelState.text = string.Format("[{0}]Clear[-]", HKFontColorDefine.H_1ECD9B);
        }
        else if (state == 2)
        {
            if (currModel.id - 1 == HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().lastModelId)
            {
                labelState.text = string.Format("[{0}]Challenging[-]", HKFontColorDefine.H_1ECD9B);
            }
            else
            {
                labelState.text = string.Format("[{0}]To be challenged[-]", HKFontColorDefine.H_D53448);
            }
            
        }
        else
        {
            spriteicon.alpha = 50f / 255f;
            labelState.text = string.Format("[{2}]{0}{1}[-]", currModel.open_level,"Lv. Unlock",HKFontColorDefine.H_99ADE5);
        }
    }
}
