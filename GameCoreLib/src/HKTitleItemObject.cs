/*
 * Row of the title list. OnSetItemData receives a title table row, and InitWithItem fills in the
 * preview, property labels, name, condition text and state. Activated titles get green colour
 * tags; locked ones get red colour tags with either a progress count or an unactivated note. The
 * operation button passes this item to onItemClick so the owning list can act on m_id.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class HKTitleItemObject : BaseListItem
{
    public HKTitlePerfabItemObject m_titlePrefabItem;
    public UILabel m_unlockTips;
    public UILabel m_titleName;
    public UILabel m_conditionsDes;
    public UIButton m_operationButton;
    [HideInInspector]
    public int m_id;
    public List<UILabel> m_propertyLabelList = new List<UILabel>();

    private void Start()
    {
        EventDelegate.Add(m_operationButton.onClick, new EventDelegate.Callback(ClickShow));
    }

    private void ClickShow()
    {
        // If no list has hooked onItemClick, button clicks are ignored.
        if (onItemClick == null)
        {
            return;
        }
        onItemClick.Invoke(this);
    }

    public override void OnSetItemData(int index, object obj)
    {
        base.OnSetItemData(index, obj);
        // obj must be a table_title_name_data; anything else throws an InvalidCastException.
        table_title_name_data titleNameData = (table_title_name_data)obj;
        InitWithItem(titleNameData);
    }

    public void InitWithItem(table_title_name_data _titleNameData)
    {
        table_title_name_data data = _titleNameData;
        m_id = data.id;
        // Index is the sort key that HKTitleListWindow.InitWithView assigns, for example 10005 for
        // activated title 5.
        gameObject.name = data.Index.ToString();
        // Rows are reused, so every label is hidden first. Otherwise a title with fewer properties
        // would show stale text.
        for (int i = 0; i < m_propertyLabelList.Count; i++)
        {
            m_propertyLabelList[i].gameObject.SetActive(false);
        }
        m_titlePrefabItem.SetTitlePerfab(m_id, 0.7f);
        Dictionary<int, int> properties = data.PropertiesDict;
        int[] propertyTypes = properties.Keys.ToArray();
        for (int i = 0; i < propertyTypes.Length; i++)
        {
            string des = HKSpriteDefine.GetDesByPropertyType(propertyTypes[i]);
            int value = properties[propertyTypes[i]];
            // When the description holds the Translate_114 placeholder, a value of 5 replaces it
            // with " +5%". Otherwise " +5" is appended to the end.
            if (des.Contains(HKI18NDefine.Translate_114))
            {
                des = des.Replace(HKI18NDefine.Translate_114, " +" + value + "%");
            }
            else
            {
                des = des + " +" + value;
            }
            // Properties beyond the number of labels are dropped without a message.
            if (i < m_propertyLabelList.Count)
            {
                m_propertyLabelList[i].gameObject.SetActive(true);
                m_propertyLabelList[i].text = des;
            }
        }
        m_titleName.text = data.title_name_i18n;
        m_conditionsDes.text = data.title_desc_i18n;
        HKTitleBaseData baseData = HKSingletonMonoBehaviour<HKTitleNetDataManager>.GetInstance().GetTitleBaseData(data.id);
        if (baseData != null && baseData.isActivate)
        {
            // The button appears only while the title is not the one being shown, and the unlock
            // tip appears only when it is.
            m_operationButton.gameObject.SetActive(!baseData.isShow);
            m_conditionsDes.text = "[28e299]" + data.title_desc_i18n;
            m_unlockTips.gameObject.SetActive(baseData.isShow);
            if (m_unlockTips.gameObject.activeSelf)
            {
                m_unlockTips.text = "[28e299]" + HKI18NDefine.Translate_115 + "[-]";
            }
            // Titles with a limited time get the remaining minutes from surplusTime added after
            // the condition.
            if (data.valid_time > 0)
            {
                m_conditionsDes.text = m_conditionsDes.text + "(" + CommonTools.GetMinTypeByMinute(baseData.surplusTime) + ")";
            }
        }
        else
        {
            m_operationButton.gameObject.SetActive(false);
            m_unlockTips.gameObject.SetActive(true);
            bool showProgress = data.title_speed_show == 1;
            if (showProgress)
            {
                // Missing network data counts as no progress. With a target of 10, this shows
                // "0/10".
                int progress = baseData == null ? 0 : baseData.progress;
                m_conditionsDes.text = "[ff5656]" + data.title_desc_i18n + "[-]";
                m_unlockTips.text = "[ff5656]" + progress + "/" + data.title_type_speed;
            }
            else
            {
                m_unlockTips.text = "[ff5656][878a91]Unactivated[-][-]";
                m_conditionsDes.text = "[ff5656]" + data.title_desc_i18n;
            }
        }
    }
}
