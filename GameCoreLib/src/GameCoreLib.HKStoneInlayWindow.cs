/*
 * Window holding one equipment item view and a list of stone item views; when it awakens, each
 * stone view gets a click listener that routes to StoneItemClick.
 */
using GameCoreLib;
using System.Collections.Generic;
using UnityEngine;

public class HKStoneInlayWindow : HKUIWindowBase
{

    public UIButton closeBtn;

    public HKItemViewL equipItem;

    public List<HKItemViewL> stoneItemList;
    private List<HKItemViewL> stoneItemCacheList;

    void Awake()
    {
        for (int i = 0; i < stoneItemList.Count; i++)
        {
            UIEventListener.Get(stoneItemList[i].gameObject).onClick += StoneItemClick;
        }
    }

    void StoneItemClick(GameObject go)
    {
    }

    void Start()
    {

    }

    void Update()
    {

    }
}
