/*
 * Shows a list of recommended players that can be added as friends, one at a time or all at once.
 * SetData fills the grid from a pool of row objects, creating rows only when the pool is too
 * small, hiding unused rows, and recording every shown player id in playerIdList. The add-all
 * button sends those ids in one request and then asks for a new recommendation list, and the
 * refresh button asks for a new list only.
 */
using CatLib;
using GameCoreLib;
using System;
using System.Collections.Generic;
using UnityEngine;

public class HKPlayerFilterDialog : MonoBehaviour
{

    //这个是Dialog关闭掉的关闭按钮
    public UIButton closeBtn;
    //玩家条目的预制
    public GameObject playerItemPrefab;

    /// <summary>
    /// Pool of row objects, reused from one SetData call to the next; it only grows.
    /// </summary>
    public List<HKFriendItem> cacheItemList;

    public UIGrid item_grid;

    public UIButton refreshBtn, addAllBtn;
    public UIInput searchInput;
    public UIButton searchBtn;

    /// <summary>
    /// Ids of the players shown by the latest SetData, rebuilt on every call.
    /// </summary>
    private List<int> playerIdList = new List<int>();

    public GameObject maskBg;

    void Awake()
    {
        if (refreshBtn != null)
        {
            EventDelegate.Add(refreshBtn.onClick, OnBtnClick);
        }
        if (addAllBtn != null)
        {
            EventDelegate.Add(addAllBtn.onClick, OnBtnClick);
        }

        if (closeBtn != null)
        {
            EventDelegate.Add(closeBtn.onClick, OnBtnClick);
        }
        if (searchBtn != null)
        {
            EventDelegate.Add(searchBtn.onClick, OnBtnClick);
        }

    }
    
    //点击蒙版
    void OnMaskClick(GameObject go)
    {
        this.gameObject.SetActive(false);
    }

    //按钮点击以后
    void OnBtnClick()
    {
        UIButton clickBtn = UIButton.current;
        //刷新
        if (clickBtn == refreshBtn)
        {
            // Only the request is made here; the rows change when SetData is called with the
            // reply.
            HKRequestManager.getInstance().ReqAutoMakingFriendList();
        }
        else if (clickBtn == addAllBtn)
        {
            // Add-all does nothing while the list is empty.
            if (playerIdList.Count == 0)
            {
                return;
            }
            HKRequestManager.getInstance().ReqMakingFriendByID(playerIdList);
            //刷新列表
            HKRequestManager.getInstance().ReqAutoMakingFriendList();
        }
        else if (clickBtn == closeBtn)
        {

            // The hosting window is closed and this dialog is also hidden.
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.PlayerSearchWindow,true);

            this.gameObject.SetActive(false);
        }
        else if (clickBtn == searchBtn)
        {
            HKDebug.Log("点击搜索" + searchInput.value, "g", "HKDEBUG");
        }
    }

    //公共
    public void Open()
    {
        this.gameObject.SetActive(true);
    }

    public void SetData(List<HKFriendVo> playerList)
    {
        if (!this.gameObject.activeSelf)
        {
            Open();
        }

        // The ids are cleared before the loop, so no id from an earlier call stays in the list.
        playerIdList.Clear();
        
        for (int i = 0; i < playerList.Count; i++)
        {
            //从预制创建
            HKFriendItem playerItem;

            // Pooled rows are used first; for example, with 3 pooled rows and 5 players, rows 0 to
            // 2 are reused, and 2 new rows are created and added to the pool, which then holds 5.
            if (i < cacheItemList.Count)
            {
                playerItem = cacheItemList[i];
            }
            else
            {
                //如果没有预制可用,直接创建一个预制
                GameObject tempGo = GameObject.Instantiate(playerItemPrefab);
                // New rows are parented under the grid, so that the grid lays them out.
                tempGo.transform.parent = item_grid.transform;
                //官方没有隐藏掉父类的scale的功能,只能强制缩放为1
                tempGo.transform.localScale = Vector3.one;
                playerItem = tempGo.GetComponent<HKFriendItem>();

                cacheItemList.Add(playerItem);
            }

            //如果Item隐藏掉了,就显示出来
            if (!playerItem.gameObject.activeSelf)
            {
                playerItem.gameObject.SetActive(true);
            }
            // Each row is named by its list position.
            playerItem.gameObject.name = i.ToString();
            playerItem.onItemClick = OnItemClick;
            playerItem.onMakeBtnClick = OnItemBtnClick;
            playerItem.SetData(playerList[i]);

            //添加Id列表
            playerIdList.Add(playerList[i].player_id);
        }

        //如果比之前条目多,隐藏掉剩下的
        for (int i = playerList.Count; i < cacheItemList.Count; i++)
        {
            cacheItemList[i].gameObject.SetActive(false);
        }

        //刷新一次Grid
        item_grid.repositionNow = true;
    }

    private void OnItemBtnClick(HKFriendItem _item)
    {
        List<int> idList = new List<int>();

        idList.Add(_item.voData.player_id);

        // A row's own button sends a request for that single player.
        HKRequestManager.getInstance().ReqMakingFriendByID(idList);
    }

    private void OnItemClick(BaseListItem _item)
    {
    }

    public void ClearData()
    {
        // An empty list hides every pooled row and clears playerIdList.
        SetData(new List<HKFriendVo>());
    }
}
