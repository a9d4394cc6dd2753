/*
 * A serializable record with HKUIGameNoticeTypeModel's fields except isSelected and showRed.
 */
using System;

[Serializable]
public class HKUIGameNoticeTypeModelBase
{
    public int id;
    public int type_id;
    public string type_name;
    public int show_type;
    public string des1;
    public string des2;
    public string des3;
    public string des4;
}
