/*
 * Hosts the treasure bar. Awake loads the PlayerTreaSure prefab, parents it under this object at
 * zero position and unit scale, and initialises its HKPlayerTreaSure. OnEnable and Refresh then
 * pass the inspector-set type list, offsets, pivot, arrangement and row count to it. RefreshShow
 * and GetTreaSureItem forward straight to the same instance.
 */
using UnityEngine;
using System.Collections.Generic;



public class HKTreaSureManager : MonoBehaviour
{


    public List<HKTreaSureDefine.TreaSureType> treasureDefineList = new List<HKTreaSureDefine.TreaSureType>();

    public int rowCount;

    public float grid_offetY = 335;
    public float grid_offsetX = -170;

    public UIWidget.Pivot _pivot = UIWidget.Pivot.Right;

    public bool showAddIcon = false;

    [HideInInspector]
    public HKPlayerTreaSure treaSure;

    public UIGrid.Arrangement m_arrangement;
    void Awake()
    {
        // Resets this object's own local position to zero before the child is attached.
        this.transform.localPosition = Vector3.zero;

        GameObject item = HKSingletonMonoBehaviour<HKResLoad>.GetInstance().Load("PlayerTreaSure", true, AssetBundleType.Prefab, "HKUI/Prefab/PlayerTreaTrue/", true) as GameObject;
        item.transform.parent = this.transform;
        item.transform.localPosition = Vector3.zero;
        item.transform.localScale = Vector3.one;

        treaSure = item.GetComponent<HKPlayerTreaSure>();
        // Init runs here in Awake, so it happens before the first Refresh from OnEnable.
        treaSure.Init();
    }



    void OnEnable()
    {
        this.Refresh();
    }

    public void Refresh()
    {
        // Returns silently if treaSure has not been set.
        if (treaSure == null)
        {
            return;
        }

        treaSure.Refresh(treasureDefineList, grid_offetY, grid_offsetX, _pivot, m_arrangement, rowCount);
    }

    public void RefreshShow()
    {
        treaSure.RefreshShow();
    }

    public HKTreaSureItem GetTreaSureItem(HKTreaSureDefine.TreaSureType _treaSureType)
    {
       return treaSure.GetTreaSureItem(_treaSureType);
    }
}
//-------------------------END HKTreaSureManager.cs-----------------------
