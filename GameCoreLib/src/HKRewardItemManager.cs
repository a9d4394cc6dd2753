using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 奖励列表: shows a list of reward items (item id, count) in a grid, reusing the entries made
/// before, and optionally the plain values (coin, exp, ...) beside them.
/// </summary>
public class HKRewardItemManager : MonoBehaviour
{
    public UIGrid grid;
    public GameObject rewardItemPrefab;

    /// <summary>
    /// One label a plain value, in the order the values are given (coin, exp, ...).
    /// </summary>
    public UILabel[] valueLabels = new UILabel[0];

    private List<HKUIItem> cacheItemList = new List<HKUIItem>();

    /// <summary>
    /// Entries are pooled: slot i reuses the i-th entry made before, else a new one is made from
    /// the prefab; entries past the list are hidden.
    /// </summary>
    public void CreateRewardList(List<KeyValuePair<int, int>> _itemListData, CommonTools.HKUIItemType _type)
    {
        for (int i = 0; i < _itemListData.Count; i++)
        {
            HKUIItem item;
            if (i < cacheItemList.Count)
            {
                item = cacheItemList[i];
            }
            else
            {
                GameObject go = GameObject.Instantiate(rewardItemPrefab);
                go.transform.parent = grid.transform;
                go.transform.localPosition = Vector3.zero;
                go.transform.localScale = Vector3.one;
                item = go.GetComponent<HKUIItem>();
                cacheItemList.Add(item);
            }
            item.name = _itemListData[i].Key + string.Empty;
            item.SetData(_itemListData[i].Key, _type, HKUIDefine.WindowType.None);
            item.SetItemCountAlone(_itemListData[i].Value);
            item.gameObject.SetActive(true);
        }
        for (int i = _itemListData.Count; i < cacheItemList.Count; i++)
        {
            cacheItemList[i].gameObject.SetActive(false);
        }
        grid.repositionNow = true;
    }

    /// <summary>
    /// The items as above, then each plain value on its label; a value of 0 hides its label.
    /// </summary>
    public void CreateRewardList(List<KeyValuePair<int, int>> _itemListData, List<int> _values)
    {
        CreateRewardList(_itemListData, CommonTools.HKUIItemType.ShowItemInfomation);
        for (int i = 0; i < valueLabels.Length; i++)
        {
            int value = i < _values.Count ? _values[i] : 0;
            if (valueLabels[i] == null)
            {
                continue;
            }
            valueLabels[i].text = value.ToString();
            valueLabels[i].gameObject.SetActive(value != 0);
        }
    }
}
