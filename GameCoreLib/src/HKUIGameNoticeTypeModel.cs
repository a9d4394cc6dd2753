/*
 * A serializable notice record. des1 to des4 carry the texts and image strings that entry views
 * display, and showRed starts true.
 */
using System;

[Serializable]
public class HKUIGameNoticeTypeModel
{
    public int id;
    public int type_id;
    public string type_name;
    public int show_type;
    public string des1;
    public string des2;
    public string des3;
    public string des4;
    public bool isSelected;
    public bool showRed = true;
}
