/*
 * Shows the mercenary list of a window owned by HKUIMercenWindowManager and keeps the current
 * selection in the shared HKMercenNetData singleton. SetData loads the star-0 model rows, sorts
 * them and fills the list. When the list reports ready, OnReady reselects the stored mercenary or
 * falls back to the first row. Each selection asks the parent window to show that mercenary's
 * details.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// 锐意模块佣兵列表
/// </summary>
public class HKUIMercensList : MonoBehaviour
{
    [HideInInspector]
    public HKUIMercenWindowManager parentWin;
    public AdvenceListContent m_wrap;
    public UISlider m_slider;
    private HKUIMercensListItem currItem;

    public void InitData(HKUIMercenWindowManager _parentWin)
    {
        parentWin = _parentWin;
        // Clearing the stored selection as well makes the first OnReady after InitData select row
        // 0.
        currItem = null;
        HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().currMercensListItemData = null;
    }

    void Start()
    {
        m_wrap.onItemClick += OnItemClick;
    }

    public void SetData()
    {
        gameObject.SetActive(true);
        SetDataList();
    }

    private void SetDataList()
    {
        List<table_mercen_model> tableMercenStar0s = DataBaseManager<HKMercenModelManager, table_mercen_model>.GetInstance().GetMercenStar0s();

        List<HKUIMercensListItemModel> datalist = new List<HKUIMercensListItemModel>();
        for (int i = 0; i < tableMercenStar0s.Count; i++)
        {
            HKUIMercensListItemModel model = new HKUIMercensListItemModel(tableMercenStar0s[i]);
            datalist.Add(model);
        }
        // OrderBy is stable, so the last key is primary. The order is activated first, then
        // fighting, obtained, higher grade, higher StarServer, and finally ascending id.
        datalist = datalist.OrderBy(l => l.mercenData.id).OrderByDescending(l => l.StarServer).OrderByDescending(l => l.mercenData.grade)
            .OrderByDescending(l => l.IsGet).OrderByDescending(l => l.IsFight).OrderByDescending(l => l.IsActivate).ToList();
        m_wrap.setData(datalist.ConvertAll(l => (object)l));

        // Subscribes only while no handler is set, so repeated refreshes do not add OnReady again.
        if (m_wrap.onReady == null)
        {
            m_wrap.onReady += new AdvenceListContent.OnReadyDelegate(OnReady);
        }
        // Selected now: a jump picks the window's tab in the frame the list is filled.
        m_wrap.Ready();
    }

    private void OnReady()
    {
        // Matches the stored selection by mercen_id, because each fill builds new model objects.
        // If nothing matches, index stays 0.
        int index = 0;
        if (HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().currMercensListItemData != null)
        {
            List<object> datalist = m_wrap.GetDataList();
            for (int i = 0; i < datalist.Count; i++)
            {
                HKUIMercensListItemModel tmpModel = (HKUIMercensListItemModel)datalist[i];
                if (tmpModel.mercenData.mercen_id == HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().currMercensListItemData.mercenData.mercen_id)
                {
                    index = i;
                    break;
                }
            }
        }

        m_wrap.index = index != -1 ? index : 0;
        m_wrap.PanelInvalidate();
        BaseListItem baseListItem = m_wrap.GetItem(index);
        if (baseListItem != null)
        {
            OnItemClick(baseListItem);
        }
    }

    private void OnItemClick(BaseListItem _baseItem)
    {
        HKUIMercensListItem item = _baseItem as HKUIMercensListItem;
        HKAudio.Play(HKUIButton.ButtonSoundDic[HKUIButton.SoundType.选中item]);
        if (null != currItem)
        {
            currItem.ChangeSelect(false);
        }
        currItem = item;
        // Stores the model in the singleton, so a later refill reselects this mercenary in
        // OnReady.
        HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().currMercensListItemData = item.currModel;
        currItem.ChangeSelect(true);
        parentWin.ShowMercenDetailinfo();
    }

    /// <summary>
    /// Needs a selected row. currItem is null after InitData until OnReady or a click sets it.
    /// </summary>
    public bool CurrMercenItemIsGet()
    {
        return currItem.currModel.IsGet;
    }

    public void Refresh()
    {
        SetData();
    }

    public void RefreshOne(HKMercensDefine.ShowUIType _showUIType)
    {
        List<object> list = m_wrap.GetDataList();
        for (int i = 0, imax = list.Count; i < imax; i++)
        {
            HKUIMercensListItemModel model = list[i] as HKUIMercensListItemModel;
            m_wrap.RefReshItem(model);
        }
    }

    /// <summary>
    /// Redraws each row from its existing model without reloading or resorting. Refresh, by
    /// contrast, rebuilds the whole list through SetData.
    /// </summary>
    public void RefreshData()
    {
        List<object> list = m_wrap.GetDataList();
        for (int i = 0, imax = list.Count; i < imax; i++)
        {
            HKUIMercensListItemModel model = list[i] as HKUIMercensListItemModel;
            m_wrap.RefReshItem(model);
        }
    }
}
