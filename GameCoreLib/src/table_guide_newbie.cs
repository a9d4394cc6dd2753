using System;
using UnityEngine;

/// <summary>
/// One step of the newbie guide. The *_bool, *_v3 and m_* fields are filled from the columns by HKGuideModelDataManager.
/// </summary>
[Serializable]
public class table_guide_newbie : HKDataModelInterface
{
    public int id;
    public int subseq_index;
    public string anchor;
    public string audio_effect;
    public int commit;
    public int mask_guidestart;
    public int pause;
    public int showjoy;
    public int showJoy_finish;
    public string highlight_gameobjectname;
    public string highlight_name;
    public string highlight_parentName;
    public string highlight_offeset;
    public string offset;
    public string talksomehting_start;
    public string talksomehting_end;
    public string tip_font_i18n;

    public bool commit_bool;
    public bool mask_guidestart_bool;
    public bool pause_bool;
    public bool showjoy_bool;
    public bool showJoy_finish_bool;
    public Vector3 highlight_offeset_v3;
    public Vector3 offset_v3;
    public bool m_canShowHighLight;
    public bool m_finishShowDialog;

    /// <summary>
    /// Resets the step's run-time flags so the step can be shown again.
    /// </summary>
    public void ClearData()
    {
        m_canShowHighLight = false;
        m_finishShowDialog = false;
    }

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
