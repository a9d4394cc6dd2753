/*
 * Modal ranking window with one tab per HKUIRuinsRankTypeItem. Opening numbers the tabs 1, 2, 3
 * and so on, then selects the first, which sets the column titles and requests that type's
 * ranking. The reply arrives through SetData, which fills the list only if its type is still the
 * selected one. currItemType and currTypeItem hold the selection these methods share; both close
 * controls close the window through HKUIManager.
 */
using GameCoreLib;
using System.Collections.Generic;
using UnityEngine;

[HKUITypeDefine(LayerType = WindowLayerType.ModalWindow, WindowType = HKUIDefine.WindowType.RuinsRankWindow)]
public class HKUIRuinsRankWindow : HKUIWindowBase
{
    public UIButton btnClose;
    public GameObject closeObj;
    public HKUIRuinsRankTypeItem[] typeItems;
    public UILabel[] labelTitles;
    public AdvenceListContent m_wrap;
    public UILabel labelNoMess;

    /// <summary>
    /// Type of the selected tab; replies for other types are dropped.
    /// </summary>
    private int currItemType;
    private HKUIRuinsRankTypeItem currTypeItem;

    public void Awake()
    {
        UIEventListener.Get(this.btnClose.gameObject).onClick += this.OnCloseWin;
        UIEventListener.Get(this.closeObj).onClick += this.OnCloseWin;
        for (int _i=0; _i<this.typeItems.Length;++_i)
        {
            this.typeItems[_i].OnItemClick += this.OnTypeItemClick;
        }
    }

    public override void OnOpen()
    {
        base.OnOpen();
        this.ResetType();
        // ResetType cleared currTypeItem first, so this click is not ignored as a repeat and
        // always sends a fresh request.
        this.OnTypeItemClick(this.typeItems[0]);
    }

    public override void OnClose()
    {
        base.OnClose();
    }

    public void SetData(int _type, List<HKUIRuinsRankItemModel> _list)
    {
        // Drops a reply for a tab the user has since left, so a late answer cannot overwrite the
        // list.
        if (_type != this.currItemType){
            return;
        }
        // labelNoMess is visible only when the reply holds no rows.
        this.labelNoMess.gameObject.SetActive(_list.Count == 0);
        this.m_wrap.setData(_list.ConvertAll(l => (object)l));
    }

    private void OnCloseWin(GameObject go)
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.RuinsRankWindow, true);
    }

    public void ResetType()
    {
        this.currTypeItem = null;
        for (int _i=0; _i<this.typeItems.Length; ++_i)
        {
            this.typeItems[_i].SetData(_i + 1);
        }
    }

    private void OnTypeItemClick(HKUIRuinsRankTypeItem _item)
    {
        // Clicking the tab that is already selected does nothing and sends no request.
        if (this.currTypeItem == _item){
            return;
        }
        if (null != this.currTypeItem){
            this.currTypeItem.ChangeSelected(false);
        }

        this.currTypeItem = _item;
        this.currTypeItem.ChangeSelected(true);
        this.currItemType = _item.currType;
        this.SetlabelNames(this.currItemType);
        HKRequestRuinsManager.RequestRank(this.currTypeItem.currType);
    }

    private void SetlabelNames(int _type)
    {
        string _title1 = HKI18NDefine.RuinsRankTitle1;
        string _title2 = HKI18NDefine.RuinsRankTitle2;
        string _title3 = HKI18NDefine.RuinsRankTitle3;
        // Types 1 and 3, and any type not listed, keep titles 1, 2 and 3; for example, type 5
        // shows titles 7, 6 and 8. labelTitles needs at least three entries.
        switch (_type)
        {
            case 1:
                _title1 = HKI18NDefine.RuinsRankTitle1;
                _title2 = HKI18NDefine.RuinsRankTitle2;
                _title3 = HKI18NDefine.RuinsRankTitle3;
                break;
            case 2:
                _title1 = HKI18NDefine.RuinsRankTitle4;
                _title2 = HKI18NDefine.RuinsRankTitle2;
                _title3 = HKI18NDefine.RuinsRankTitle5;
                break;
            case 3:
                _title1 = HKI18NDefine.RuinsRankTitle1;
                _title2 = HKI18NDefine.RuinsRankTitle2;
                _title3 = HKI18NDefine.RuinsRankTitle3;
                break;
            case 4:
                _title1 = HKI18NDefine.RuinsRankTitle1;
                _title2 = HKI18NDefine.RuinsRankTitle6;
                _title3 = HKI18NDefine.RuinsRankTitle3;
                break;
            case 5:
                _title1 = HKI18NDefine.RuinsRankTitle7;
                _title2 = HKI18NDefine.RuinsRankTitle6;
                _title3 = HKI18NDefine.RuinsRankTitle8;
                break;
            case 6:
                _title1 = HKI18NDefine.RuinsRankTitle1;
                _title2 = HKI18NDefine.RuinsRankTitle6;
                _title3 = HKI18NDefine.RuinsRankTitle3;
                break;
        }


        this.labelTitles[0].text = _title1;
        this.labelTitles[1].text = _title2;
        this.labelTitles[2].text = _title3;
    }
}
