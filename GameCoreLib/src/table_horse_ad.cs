/*
 * One horse_ad row, with paired left and right title and description text plus i18n keys, keyed by
 * id in HKHorseADManager.
 */
using System;
using XLua;

[Hotfix]
[Serializable]
public class table_horse_ad : HKDataModelInterface {
    public int id;
    public int horse_id;
    public int horse_stage;
    public string left_title;
    public string left_title_i18n;
    public string left_des;
    public string left_des_i18n;
    public string right_title;
    public string right_title_i18n;
    public string right_des;
    public string right_des_i18n;
    public string img_bg;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue) {
        return false;
    }
}
