/*
 * Serializable occupation table row holding sex, sound ids and localized name and profile keys.
 */
using System;

[Serializable]
public class table_occupation : HKDataModelInterface
{
    public int id;
    public byte sex;
    public int be_attack_sound;
    public int die_sound;
    public string name_i18n;
    public string profile_i18n;


    public bool CompatibleLocalFiled(string _filedName,object _fieldValue)
    {
        return false;
    }
}
