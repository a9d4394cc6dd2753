/*
 * A popup that lists allotment records as one text block. Open sends the record request, shows the
 * popup, and clears the text and the scroll position; SetData fills it in later. Both the close
 * object and the close button hide it.
 */
using GameCoreLib;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class HKUIGuildBossAllotRecordTip : MonoBehaviour
{
    public UIButton btnClose;
    public GameObject closeObj;
    public UILabel labelDesc;
    public UISlider m_slider;
    
    public void Awake()
    {
        UIEventListener.Get(closeObj).onClick += CloseWin;
        UIEventListener.Get(btnClose.gameObject).onClick += CloseWin;
    }

    public void Open()
    {
        HKRequestGuildBossManager.RequestGuildBossAllotRecord();
        gameObject.SetActive(true);
        labelDesc.text = string.Empty;
        m_slider.value = 0f;
    }

    private void CloseWin(GameObject go)
    {
        gameObject.SetActive(false);
    }

    public void SetData(List<HKUIGuildBossAllotRecordModel> _list)
    {
        StringBuilder sb = new StringBuilder();
        HKUIGuildBossAllotRecordModel model;
        for (int i = 0; i < _list.Count; i++)
        {
            model = _list[i];
            sb.Append(model.GetStr());
            // Newlines go only between records, so there is no trailing line. An empty list leaves
            // the text empty.
            if (i < _list.Count - 1)
            {
                sb.Append("\n");
            }
        }
        labelDesc.text = sb.ToString();

        m_slider.value = 0f;
    }
}
