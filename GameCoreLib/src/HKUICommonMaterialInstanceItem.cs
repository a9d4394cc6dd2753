/*
 * Shows one material instance difficulty row as a list item with name, icon, selection highlight
 * and a colored state label. SetData stores the row, clears the highlight and refreshes the state,
 * so SetState depends on SetData having run first. The label comes from the data manager's
 * GetState result.
 */
using UnityEngine;

public class HKUICommonMaterialInstanceItem : MonoBehaviour
{
    public UILabel labelName;

    public UISprite spriteicon;

    public UISprite spriteSelected;

    public UILabel labelState;

    private table_material_instance currData;

    public void SetData(table_material_instance _data)
    {
        this.currData = _data;
        this.labelName.text = this.currData.name_i18n;
        HKIconManager.SetImage(this.spriteicon, HKAtlasDefine.CITY_ICON_N, this.currData.icon, false);
        this.ChangeSelected(false);
        this.SetState();
    }

    public table_material_instance GetData()
    {
        return this.currData;
    }

    public void ChangeSelected(bool b)
    {
        this.spriteSelected.gameObject.SetActive(b);
    }

    public void SetState()
    {
        int state = HKSingletonMonoBehaviour<HKCommonMaterialInstanceDataManager>.GetInstance().GetState(this.currData);
        // Full alpha is restored on each refresh because only the locked branch dims the icon.
        this.spriteicon.alpha = 1f;
        if (state == 1)
        {
            this.labelState.text = string.Format("[{0}]Clear[-]", HKFontColorDefine.H_1ECD9B);
        }
        else if (state == 2)
        {
            // The row right after the record's difficulty shows Challenging, and later rows show
            // To be challenged; for example, with difficulty 2 stored, row 3 is Challenging and
            // row 4 is To be challenged.
            if (this.currData.difficulty - 1 == HKSingletonMonoBehaviour<HKCommonMaterialInstanceDataManager>.GetInstance().GetDiffById(this.currData.activity_id))
            {
                this.labelState.text = string.Format("[{0}]Challenging[-]", HKFontColorDefine.H_1ECD9B);
            }
            else
            {
                this.labelState.text = string.Format("[{0}]To be challenged[-]", HKFontColorDefine.H_D53448);
            }
        }
        else
        {
            // In the locked state the icon is dimmed and the label shows the required level.
            this.spriteicon.alpha = 0.19607843f;
            this.labelState.text = string.Format("[{0}]{1}{2}[-]", new object[]
            {
                HKFontColorDefine.H_99ADE5,
                this.currData.need_level,
                "Lv. Unlock"
            });
        }
    }
}
