/*
 * Shows one season stage with its icon, sub-stage name and reward list. The grid is filled the
 * same way as in the rank reward row: existing children are reused in order, itemClone is cloned
 * for any extra rewards, and surplus children are hidden.
 */
using UnityEngine;

public class HKUISaijiStageItem : MonoBehaviour {

    public UISprite stageIcon;

    public UILabel stageName;

    public UIGrid itemsGrid;

    public GameObject itemClone;

    public UIScrollBar scrollBar;

    private table_season_arrangement data = null;

    public void SetData(table_season_arrangement _data)
    {
        if(_data == null)
        {
            return;
        }
        data = _data;

        HKIconManager.SetImage(this.stageIcon, HKAtlasDefine.Season_N, data.icon);
        this.stageName.text = data.sub_stage_name_i18n;

        SetRewardItems();
    }


    /// <summary>
    /// Reads OccStageRewardList; with 2 rewards and 4 existing children, children 0 and 1 are
    /// filled and children 2 and 3 are deactivated.
    /// </summary>
    void SetRewardItems()
    {
        var rewardDataList = data.OccStageRewardList;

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



        // Nothing is destroyed, so a later call with more rewards reactivates these hidden
        // children before cloning any new ones.
        if (rewardDataList.Count < itemsList.Count)
        {
            for (int i = rewardDataList.Count; i < itemsList.Count; i++)
            {
                itemsList[i].gameObject.SetActive(false);
            }
        }

    }
}
