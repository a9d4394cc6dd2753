/*
 * Modal window showing the moppingup_exp and moppingup_item rewards of a ShiLian stage.
 * RequestSaoDang hides the content and sends the request for the given id. SetData shows the
 * content again and fills the EXP label and item icons from that stage's table row. The close
 * button and closeObj both close the window through HKUIManager.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using GameCore;
using GameCoreLib;

[HKUITypeDefineAttribute(WindowType = HKUIDefine.WindowType.ShiLianSaodangTip, LayerType = GameCoreLib.WindowLayerType.ModalWindow)]
public class HKUIShilianSaodangTip : HKUIWindowBase
{
    public UIButton btnClose;
    public GameObject closeObj;
    public GameObject contentObj;
    public UILabel labelAddExp;
    public UIGrid gridItems;
    public GameObject itemPrefab;

    /// <summary>
    /// Item views kept between calls and reused by position.
    /// </summary>
    private List<HKUIItem> items = new List<HKUIItem>();

    // Use this for initialization
    public void Awake()
    {
        UIEventListener.Get(this.btnClose.gameObject).onClick += this.OnCloseWin;
        UIEventListener.Get(this.closeObj).onClick += this.OnCloseWin;
    }

    private void OnCloseWin(GameObject go)
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ShiLianSaodangTip, true);
    }
    public override void OnOpen()
    {
        base.OnOpen();

    }
    public override void OnClose()
    {
        base.OnClose();
    }

    public void RequestSaoDang(int _id)
    {
        contentObj.SetActive(false);
        HKRequestManager.getInstance().sendShilianSaodang(_id);
    }

    public void SetData(int _id)
    {
        contentObj.SetActive(true);
        table_shilian_model modle = DataBaseManager<HKShiLianModelManager, table_shilian_model>.GetInstance().GetShiLianModelById(_id);
        // GetShiLianModelById's result is used without a null check, so the id must match a table
        // row.
        labelAddExp.text = modle.moppingup_exp.ToString();

        string str = modle.moppingup_item;
        
        // Each entry's key is parsed as the item id and its value as the count, so any non-numeric
        // text makes int.Parse throw.
        Dictionary<string, string> dict = CommonTools.ParseGoodItem(str, '&','#',true);
        int i = 0;
        foreach (var item in dict)
        {
            i++;
            HKUIItem commonItem=null;
            // Item views are reused by position and new ones are made only when the list grows.
            // Views beyond the current count are hidden after the loop.
            if (i> items.Count)
            {
                GameObject go = GameObject.Instantiate(this.itemPrefab) as GameObject;
                commonItem = go.GetComponent<HKUIItem>();
                items.Add(commonItem);
            }
            else
            {
                commonItem = items[i-1];
            }
            commonItem.transform.parent = this.gridItems.transform;
            commonItem.transform.localScale = Vector3.one;
            commonItem.transform.localPosition = Vector3.zero;
            commonItem.gameObject.SetActive(true);
            // Views are named by their 1-based position: "1", "2" and so on.
            commonItem.name = string.Empty + i;
            commonItem.SetData(int.Parse(item.Key), CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.ShiLianZhiDiWindow).SetItemCountAlone(int.Parse(item.Value),false);
        }
        // i ends at the entry count: with 2 entries and 4 views, indices 2 and 3 are hidden.
        for (int j = i; j < items.Count; j++)
        {
            items[j].gameObject.SetActive(false);
        }
        // Repositioned after reparenting and activation so the grid lays out only the visible
        // items.
        this.gridItems.Reposition();
    }
}
