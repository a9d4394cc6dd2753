/*
 * Shows one rank-reward row: a rank label and icon chosen from the row's rank range, then the
 * row's reward list laid out in a grid whose child items are reused across calls.
 */
using UnityEngine;

public class HKUISaijiRankItem : MonoBehaviour
{
    public UISprite topRankSp;

    public UILabel topRankNum;

    public UIGrid itemsGrid;

    public GameObject itemClone;

    public UIScrollBar scrollBar;

    private table_season_arrangement_rank data = null;

    public table_season_arrangement_rank Data
    {
        get
        {
            return data;
        }
    }

    public void SetData(table_season_arrangement_rank _data)
    {
        if (_data == null)
        {
            return;
        }
        data = _data;

      
        string iconName = string.Empty;
        // GetRankingIco returns whether rank_min earns a top-rank icon, and supplies the icon name
        // used below in both branches; top ranks show the bare number in the larger font.
        bool isTop = CommonTools.GetRankingIco(data.rank_min, out iconName);
        if(isTop)
        {
            topRankNum.text = data.rank_min.ToString();
            this.topRankNum.fontSize = 30;
        }
        else
        {
            this.topRankNum.fontSize = 22;
            // A rank_max of 0 shows the participation reward text. Otherwise equal bounds show one
            // number and different bounds a range: 4 and 10 give "4-10", while 5 and 5 give "5".
            if (data.rank_max != 0)
            {
                string range = data.rank_min.ToString();
                if (data.rank_min != data.rank_max)
                {
                    range = string.Format("{0}-{1}", range, data.rank_max);
                }
                topRankNum.text = string.Format(HKI18NDefine.SaijiRankRewardNum, range);
            }
            else
            {
                topRankNum.text = HKI18NDefine.SaijiCanyujiang;
            }
        }
        HKIconManager.SetImage(this.topRankSp, HKAtlasDefine.COMMON_ICON_N, iconName);

        SetRewardItems();
    }


    /// <summary>
    /// Reuses the grid's existing children in order, clones itemClone only for rewards beyond them,
    /// and hides leftover children. For example, 3 rewards with 5 children fill children 0 to 2 and
    /// deactivate 3 and 4.
    /// </summary>
    void SetRewardItems()
    {
        var rewardDataList = data.RewardsListOcc;

        var itemsList = itemsGrid.GetChildList();

        for (int i = 0; i < rewardDataList.Count; i++)
        {
            HKUIItem itemCell = null;

            if (i < itemsList.Count)
            {
                itemCell = itemsList[i].GetComponent<HKUIItem>();
            }
            else
            {
                //没有可复用的 克隆一个
                GameObject goItem = GameObject.Instantiate(itemClone);
                // The clone is parented under the grid and reset to zero position and unit scale
                // relative to it.
                goItem.transform.parent = itemsGrid.transform;
                goItem.transform.localPosition = Vector3.zero;
                goItem.transform.localScale = Vector3.one;

                itemCell = goItem.GetComponent<HKUIItem>();
            }

            itemCell.gameObject.SetActive(true);

            itemCell.SetData(rewardDataList[i].Id, CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.SaijiWindow);
            itemCell.SetItemCountAlone(rewardDataList[i].Count, false);
            itemCell.name = i.ToString();
        }



        if (rewardDataList.Count < itemsList.Count)
        {
            for (int i = rewardDataList.Count; i < itemsList.Count; i++)
            {
                itemsList[i].gameObject.SetActive(false);
            }
        }

    }
}
