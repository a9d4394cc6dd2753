/*
 * Serializable plot dialog table row, keyed by id in HKPlotDialogManager, holding speaker name,
 * icon, text, audio, trap event id and stay time.
 */
using System;

[Serializable]
public class table_plot_dialogdata : HKDataModelInterface
{
    public int id;
    public int m_belong;
    public string m_name;
    public string m_name_i18n;
    public string m_icon;
    public string m_text;
    public string m_text_i18n;
    public string m_audio;
    public int m_eventTrapID;
    public float m_stayTime;
    /// <summary>
    /// 聚焦类型，0-默认居中，1-男方聚焦，2-女方聚焦
    /// </summary>
    public int m_FocusPlotId;
    public bool CompatibleLocalFiled(string _filedName,object _fieldValue)
    {
        return false;
    }
}
