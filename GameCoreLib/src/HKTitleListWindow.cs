/*
 * Modal list of every title in the table. Start subscribes to four global events. The progress and
 * remaining-time events carry a title id and redraw one row. The show and activate events rebuild
 * the whole list. Clicking a row sends a title-setting request for that row's id. OnDestroy
 * removes the same four event names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameCoreLib;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.TitleListWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKTitleListWindow : HKUIWindowBase, HKGuideCommpant
{
    public AdvenceListContent m_advenList;

    void HKGuideCommpant.GuideProgress(HKGuideBaseData _baseData)
    {
    }

    void HKGuideCommpant.GuideClear()
    {
    }

    private void Start()
    {
        CatLib.App.Make<ElnoDex.IEventComponent>().AddGlobleEventListener(this, "title__update_progress", new Action<object>((object _on) =>
        {
            // The event payload must be a boxed int title id, or this cast throws.
            int titleId = (int)_on;
            table_title_name_data titleData = DataBaseManager<HKTitleDataManager, table_title_name_data>.GetInstance().GetTitleModelById(titleId);
            m_advenList.RefReshItem(titleData);
        }));
        CatLib.App.Make<ElnoDex.IEventComponent>().AddGlobleEventListener(this, "title_update_show", new Action<object>((object _on) =>
        {
            InitWithView();
        }));
        CatLib.App.Make<ElnoDex.IEventComponent>().AddGlobleEventListener(this, "title_update_activate", new Action<object>((object _on) =>
        {
            InitWithView();
        }));
        CatLib.App.Make<ElnoDex.IEventComponent>().AddGlobleEventListener(this, "title_update_surplustime", new Action<object>((object _on) =>
        {
            int titleId = (int)_on;
            table_title_name_data titleData = DataBaseManager<HKTitleDataManager, table_title_name_data>.GetInstance().GetTitleModelById(titleId);
            m_advenList.RefReshItem(titleData);
        }));
        m_advenList.onItemClick += new AdvenceListContent.OnItemClickDelegate(SelectTitleItem);
        HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().Register(this, gameObject, GetType().FullName);
    }

    private void SelectTitleItem(BaseListItem _baseListItem)
    {
        HKTitleItemObject item = (HKTitleItemObject)_baseListItem;
        HKRequestManager.getInstance().reqTitleSetting(item.m_id);
    }

    public override void OnOpen()
    {
        base.OnOpen();
        InitWithView();
    }

    public override void OnClose()
    {
        base.OnClose();
    }

    public override void OnDestroy()
    {
        // These names must match the ones in Start exactly, including the double underscore, or
        // the listeners stay registered.
        CatLib.App.Make<ElnoDex.IEventComponent>().RemoveGlobleEventListener(this, "title__update_progress");
        CatLib.App.Make<ElnoDex.IEventComponent>().RemoveGlobleEventListener(this, "title_update_show");
        CatLib.App.Make<ElnoDex.IEventComponent>().RemoveGlobleEventListener(this, "title_update_activate");
        CatLib.App.Make<ElnoDex.IEventComponent>().RemoveGlobleEventListener(this, "title_update_surplustime");
        base.OnDestroy();
    }

    public void InitWithView()
    {
        // The time-info request is sent first, and the list is then built from the data already
        // held.
        HKRequestManager.getInstance().reqUpdateTitleTimeInfo();
        List<table_title_name_data> titleList = new List<table_title_name_data>();
        int[] titleIds = DataBaseManager<HKTitleDataManager, table_title_name_data>.GetInstance().Datas.Keys.ToArray();
        foreach (int titleId in titleIds)
        {
            table_title_name_data titleData = DataBaseManager<HKTitleDataManager, table_title_name_data>.GetInstance().GetTitleModelById(titleId);
            if (titleData != null)
            {
                HKTitleBaseData baseData = HKSingletonMonoBehaviour<HKTitleNetDataManager>.GetInstance().GetTitleBaseData(titleData.id);
                // Activated titles get 10000+id and the rest get 20000+id, so activated titles
                // sort first, each group by id. For example, activated title 5 becomes 10005 and
                // locked title 3 becomes 20003. This holds while ids stay below 10000.
                if (baseData != null && baseData.isActivate)
                {
                    titleData.Index = 10000 + baseData.id;
                }
                else
                {
                    titleData.Index = 20000 + titleData.id;
                }
                titleList.Add(titleData);
            }
        }
        titleList.Sort((table_title_name_data x, table_title_name_data y) => x.Index.CompareTo(y.Index));
        // setData takes a list of object, so the rows are converted without copying them.
        m_advenList.setData(titleList.ConvertAll<object>((table_title_name_data x) => x));
    }

    /// <summary>
    /// Sends the same request as SelectTitleItem, but takes the id directly instead of a list item.
    /// </summary>
    private void ItemOperation(int _id)
    {
        HKRequestManager.getInstance().reqTitleSetting(_id);
    }
}
