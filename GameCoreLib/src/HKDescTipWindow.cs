/*
 * Modal window that turns a table entry's localized content string into a table of title and
 * description rows. SetData stores an optional close callback and builds the rows through
 * ParseDesc and SetTable. Row objects are cloned from two template objects and kept in two pools
 * that persist across SetData calls. Each rebuild reuses pooled rows in order and hides any that
 * are left over. The close button and the background both close the window and then run the stored
 * callback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GameCoreLib;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.DescTipWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKDescTipWindow : HKUIWindowBase
{
    [SerializeField]
    [ComponentBinder("UIRoot/ui-bd-bg")]
    public GameObject closeBGObj;
    
    [SerializeField]
    [ComponentBinder("UIRoot/Panel/table/btns/btn-close")]
    public GameObject btnClose;

    [SerializeField]
    [ComponentBinder("UIRoot/Panel")]
    public UIPanel panel;

    [SerializeField]
    [ComponentBinder("UIRoot/Panel/table")]
    public UITable table;

    [SerializeField]
    [ComponentBinder("UIRoot/Panel/itemTitle")]
    public GameObject itemTitleObj;

    [SerializeField]
    [ComponentBinder("UIRoot/Panel/itemDesc")]
    public GameObject itemDescObj;

    [SerializeField]
    [ComponentBinder("UIRoot/Panel/table/labelNoMsg")]
    public UILabel labelNoMsg;

    /// <summary>
    /// Optional callback run after the window closes. Every SetData call replaces it, with null
    /// when none is given.
    /// </summary>
    public EventDelegate closeWinAction = null;

    [IsProperty]
    public UIProgressBar properessBar;


    /// <summary>
    /// Pools of cloned rows, kept for the window's lifetime. SetTable reuses the first entries and
    /// only clones when a pool runs short.
    /// </summary>
    private List<HKUIDescTipItem> titleItems = new List<HKUIDescTipItem>();
    private List<HKUIDescTipItem> descItems = new List<HKUIDescTipItem>();

	// Use this for initialization
	void Start ()
	{
        // Both the close button and the background click use the same close path.
        UIEventListener.Get(this.btnClose).onClick += this.OnCloseClick;

        UIEventListener.Get(this.closeBGObj).onClick += this.OnCloseClick;

    }

    public override void OnOpen()
    {
        base.OnOpen();
    }

    public override void OnClose()
    {
        base.OnClose();
    }


    public void SetData(table_model_desc tableModel, EventDelegate _closeWinAction = null)
    {
        this.closeWinAction = _closeWinAction;
        this.SetTable(tableModel);
       
    }

    private void OnCloseClick(GameObject go)
    {
        // The window is closed before the callback runs, so the callback sees it already closed.
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.DescTipWindow, true);
        if (closeWinAction != null)
        {
            closeWinAction.Execute();
        }
        
    }

    private void SetTable(table_model_desc _data)
    {
        var templist = ParseDesc(_data.content_i18n);
        // The "no message" label shows only when parsing yields no rows, which includes null or
        // empty content.
        labelNoMsg.gameObject.SetActive(templist.Count == 0);
        HKUIDescTipItem currItem = null;
        int titleNum = 0;
        int descNum = 0;
        for (int i = 0; i < templist.Count; i++)
        {
            var model = templist[i];
            if (model.currShowType == HKDescTipDefine.DescTipType.title)
            {
                // The n-th title in the parsed list reuses the n-th pooled title row. When the
                // pool is short, a clone of the template is made and added to it. Description rows
                // follow the same rule with their own counter.
                if (titleItems.Count > titleNum)
                {
                    currItem = titleItems[titleNum];
                }
                else
                {
                    GameObject titleItemObjClone = GameObject.Instantiate(this.itemTitleObj);
                    currItem = titleItemObjClone.GetComponent<HKUIDescTipItem>();
                    titleItems.Add(currItem);
                }
                titleNum++;
            }
            else if (model.currShowType == HKDescTipDefine.DescTipType.desc)
            {
                if (descItems.Count > descNum)
                {
                    currItem = descItems[descNum];
                }
                else
                {
                    GameObject descItemObjClone = GameObject.Instantiate(this.itemDescObj);
                    currItem = descItemObjClone.GetComponent<HKUIDescTipItem>();
                    descItems.Add(currItem);
                }
                descNum++;
            }

            // The row is named by its position i in the parsed list. It is then reparented under
            // the table with position and scale reset, so Reposition lays it out from a clean
            // state.
            currItem.name = i.ToString();
            currItem.transform.parent = this.table.transform;
            currItem.transform.localPosition = Vector3.zero;
            currItem.transform.localScale = Vector3.one;
            currItem.gameObject.SetActive(true);
            currItem.SetData(model);
        }

        // Rows left over from a longer earlier content are hidden rather than destroyed, so later
        // calls can reuse them.
        if (titleItems.Count > titleNum)
        {
            for (int i = titleNum; i < titleItems.Count; i++)
            {
                titleItems[i].gameObject.SetActive(false);
            }
        }

        if (descItems.Count > descNum)
        {
            for (int i = descNum; i < descItems.Count; i++)
            {
                descItems[i].gameObject.SetActive(false);
            }
        }

        // Layout runs only after all rows are active and filled. The progress bar is then reset to
        // 0.
        this.table.Reposition();
        this.panel.Refresh();
        this.properessBar.value = 0;
    }

    /// <summary>
    /// Content format: segments are separated by '#', each segment reads "title/desc", and desc
    /// lines inside it are separated by '&amp;'. For example, "A/x&amp;y#B" gives title A, desc x,
    /// desc y, title B. Empty segments and empty titles are skipped, and text after a second '/' is
    /// ignored.
    /// </summary>
    private List<HKUIDescTipModel> ParseDesc(string _desc)
    {
        var outList = new List<HKUIDescTipModel>();
        if (string.IsNullOrEmpty(_desc))
        {
            return outList;
        }
        var strArr = _desc.Split('#');
        for (int i = 0; i < strArr.Length; i++)
        {
            if (string.IsNullOrEmpty(strArr[i]))
            {
                continue;
            }
            var strTempList = strArr[i].Split('/');
            if (strTempList.Length > 0)
            {
                string title = strTempList[0];
                if (!string.IsNullOrEmpty(title))
                {
                    outList.Add(new HKUIDescTipModel(HKDescTipDefine.DescTipType.title, title));
                }
                if (strTempList.Length > 1)
                {
                    string desc = strTempList[1];
                    if (!string.IsNullOrEmpty(desc))
                    {
                        string[] strArrDesc = desc.Split('&');
                        for (int ii = 0; ii < strArrDesc.Length; ii++)
                        {
                            outList.Add(new HKUIDescTipModel(HKDescTipDefine.DescTipType.desc, strArrDesc[ii]));
                        }
                    }
                }
            }
        }
        return outList;
    }
}
