/*
 * Preview row for one fight type with three mutually exclusive views: the name list, a no-content
 * placeholder and a first-content view. SetData chooses between the first two based on whether the
 * list has any entries. SetFirstContent shows only the third view.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;

[Hotfix]
public class HKUIGuildFightPreviewItem : MonoBehaviour
{
    public HKGuildDefine.FightType currFightType;
    public UILabel labelType;
    public UILabel[] labelGuildNames;
    public GameObject contentObj;
    public GameObject noContentObj;
    public GameObject firstContentObj;

    public void SetData(List<string> _list) {

        labelType.text = string.Format("[{1}]Lv.{0}[-] [{2}] Battlefield Qualification :", currFightType, HKFontColorDefine.H_C7E9EF, HKFontColorDefine.H_99ADE5);

        // When the list is empty, the name labels are left untouched because they are hidden.
        bool show = _list.Count > 0;
        contentObj.SetActive(show);
        noContentObj.SetActive(!show);
        firstContentObj.SetActive(false);

        if (show) {
            // Labels beyond the list length are cleared and names beyond the label count are
            // dropped; with 3 labels and 2 names, the third label is blanked.
            for (int i = 0; i < labelGuildNames.Length; i++) {

                if (_list.Count > i) {
                    labelGuildNames[i].text = _list[i];
                } else {
                    labelGuildNames[i].text = string.Empty;
                }
            }
        }
    }

    public void SetFirstContent() {

        labelType.text = string.Format("[{1}]Lv.{0}[-] [{2}] Battlefield Qualification :", currFightType, HKFontColorDefine.H_C7E9EF, HKFontColorDefine.H_99ADE5);
        contentObj.SetActive(false);
        noContentObj.SetActive(false);
        firstContentObj.SetActive(true);
    }
}
