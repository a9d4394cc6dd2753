using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The ladder's fight log: one row per entry of HKLadderDataManager.myLog (rows come from
/// rowPrefab under the grid and are reused), or the empty notice when there is none.
/// </summary>
public class HKLadderBattleLogUI : MonoBehaviour
{
    public UIGrid grid;
    public GameObject rowPrefab;
    public GameObject emptyGo;
    public UIButton closeBtn;

    /// <summary>
    /// The row objects shown, in log order.
    /// </summary>
    public List<GameObject> rowList = new List<GameObject>();

    void Awake()
    {
        if (closeBtn != null)
        {
            EventDelegate.Add(closeBtn.onClick, delegate { gameObject.SetActive(false); });
        }
    }

    public void RefreshData()
    {
        List<HKLadderBattleLogVo> logs = HKSingletonMonoBehaviour<HKLadderDataManager>.GetInstance().myLog;
        int count = logs != null ? logs.Count : 0;
        if (emptyGo != null)
        {
            emptyGo.SetActive(count == 0);
        }
        rowList.Clear();
        if (grid == null || rowPrefab == null)
        {
            return;
        }
        List<GameObject> canUse = HKNGUIGridTools.GetInstance().GetCanUseItemList(grid.gameObject);
        for (int i = 0; i < count; i++)
        {
            GameObject row = HKNGUIGridTools.GetInstance().GetNewItemObj(canUse, grid.gameObject, rowPrefab);
            row.SetActive(true);
            row.name = i.ToString();
            rowList.Add(row);
        }
        HKNGUIGridTools.GetInstance().UnActiveUnuseItem(canUse);
        grid.Reposition();
    }
}
