/*
 * Modal window that lists every halo id in the halo table, each shown at the halo level passed in
 * from the halo screen. Item objects are pooled in itemList. They are reused by index, extra ones
 * are instantiated under the grid, and surplus ones are hidden rather than destroyed. Both the
 * close button and the close sprite close this window through the UI manager.
 */
using GameCoreLib;
using System;
using System.Collections.Generic;
using UnityEngine;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.MercenHaloPreviewWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUIMercenHaloPreviewWindow : HKUIWindowBase
{
    public UIButton btnClose;
    public UISprite spriteClose;
    public UIGrid table;
    public GameObject itemPrefab;
    private List<HKUIMercenHaloItem> itemList = new List<HKUIMercenHaloItem>();

    void Start()
    {
        UIEventListener.Get(btnClose.gameObject).onClick += OnClose;
        UIEventListener.Get(spriteClose.gameObject).onClick += OnClose;
    }

    void OnClose(GameObject _go)
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.MercenHaloPreviewWindow, true);
    }

    /// <summary>
    /// 打开窗口调用
    /// </summary>
    /// <param name="_haloLevel">主界面当前显示光环等级</param>
    public void Show(int _haloLevel)
    {
        SetDataList(_haloLevel);
    }

    public void SetDataList(int _haloLevel)
    {
        // The order of the returned ids is the display order.
        List<int> _haloIds = DataBaseManager<HKMercenHaloManager, table_mercen_halo>.GetInstance().GetHaloIds();
        for (int i = 0; i < _haloIds.Count; i++)
        {
            HKUIMercenHaloItem item;
            // For example, a first call with 5 ids creates 5 items; a later call with 3 ids reuses
            // the first 3 and hides the other 2.
            if (itemList.Count > i)
            {
                item = itemList[i];
            }
            else
            {
                GameObject _go = Instantiate(itemPrefab) as GameObject;
                // After parenting, the local position and scale are reset so the new item fits the
                // grid's space.
                _go.transform.parent = table.transform;
                _go.transform.localPosition = Vector3.zero;
                _go.transform.localScale = Vector3.one;
                item = _go.GetComponent<HKUIMercenHaloItem>();
                itemList.Add(item);
            }

            // Every item receives the same level, the one currently shown on the halo screen.
            item.SetData(_haloIds[i], _haloLevel);
            item.gameObject.SetActive(true);
        }
        if (itemList.Count > _haloIds.Count)
        {
            for (int i = _haloIds.Count, max = itemList.Count; i < max; i++)
            {
                itemList[i].gameObject.SetActive(false);
            }
        }
        // Reposition runs after all activation changes so hidden items take no space.
        table.Reposition();
    }
}
