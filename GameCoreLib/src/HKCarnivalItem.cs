/*
 * One reward row of the seven-day event screen: it forwards clicks on its two buttons to callbacks
 * set by its owner, and it fills its grid with reward item views that are reused between calls.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 7日狂欢 item
/// </summary>
public class HKCarnivalItem : MonoBehaviour
{
    public UIGrid grid;
    public UIButton getBtn;
    public UIButton gotoBtn;
    public GameObject yetGO;
    public UILabel noDoneLabel;
    public UILabel nameLabel;
    public UILabel progressLabel;
    public OnFindPathDelegate onFindPath;
    public OnGetRewardDelegate onGetReward;

    public GameObject taskRewardItemPrefab;
    /// <summary>
    /// Item views created so far; CreateRewardList reuses them by index and hides the extras, so
    /// this list only grows.
    /// </summary>
    public List<HKItemFace> cacheItemList = new List<HKItemFace>();

    void Awake()
    {
        EventDelegate.Add(gotoBtn.onClick, OnBtnClick);
        EventDelegate.Add(getBtn.onClick, OnBtnClick);
    }

    /// <summary>
    /// Both buttons share this handler; UIButton.current tells which one was clicked, and an unset
    /// callback makes the click do nothing.
    /// </summary>
    void OnBtnClick()
    {
        UIButton clickBtn = UIButton.current;
        if (clickBtn == gotoBtn)
        {
            if (onFindPath != null)
                onFindPath(this);
        }
        else if (clickBtn == getBtn)
        {
            if (onGetReward != null)
                onGetReward(this);
        }
    }

    public void SetBlackAndWhite(bool isBlack)
    {
        // Tints every UISprite found under the grid, which covers the reward item views placed
        // there by CreateRewardList.
        List<UISprite> spriteList = NGUITools.FindInChildren<UISprite>(grid.gameObject);
        Color targetColor = isBlack ? Color.black : Color.white;
        for (int i = 0; i < spriteList.Count; i++)
        {
            spriteList[i].color = targetColor;
        }
    }
    /// <summary>
    /// Each pair is an item id and a count. Example: with 3 cached views and 5 pairs, views 0 to 2
    /// are reused and 2 new ones are instantiated under the grid; a later call with 2 pairs fills
    /// views 0 and 1 and hides views 2 to 4.
    /// </summary>
    public void CreateRewardList(List<KeyValuePair<int, int>> _itemListData)
    {
        KeyValuePair<int, int> itemKeyValPair;
        HKItemFace recycleItemFace;
        GameObject prefabItem;
        for (int i = 0; i < _itemListData.Count; i++)
        {
            itemKeyValPair = _itemListData[i];
            if (i < cacheItemList.Count)
            {
                recycleItemFace = cacheItemList[i];
            }
            else
            {
                prefabItem = GameObject.Instantiate(taskRewardItemPrefab) as GameObject;
                prefabItem.transform.parent = grid.transform;
                prefabItem.transform.localPosition = Vector3.zero;
                prefabItem.transform.localScale = Vector3.one;
                recycleItemFace = prefabItem.GetComponent<HKItemFace>();
                cacheItemList.Add(recycleItemFace);
            }
            // Renaming the view's GameObject to the item id; the count goes into the number label.
            recycleItemFace.name = itemKeyValPair.Key + "";
            recycleItemFace.SetData(itemKeyValPair.Key, HKItemDefine.装备部位.无);
            int valueNum = itemKeyValPair.Value;
            recycleItemFace.SetItemNumState(valueNum.ToString(), true);
            recycleItemFace.gameObject.SetActive(true);
        }
        if (_itemListData.Count < cacheItemList.Count)
        {
            for (int i = _itemListData.Count; i < cacheItemList.Count; i++)
            {
                cacheItemList[i].gameObject.SetActive(false);
            }
        }
        // Setting repositionNow makes the grid lay out the shown items again after views were
        // added or hidden.
        grid.repositionNow = true;
    }
    public delegate void OnFindPathDelegate(HKCarnivalItem _item);
    public delegate void OnGetRewardDelegate(HKCarnivalItem _item);
}
