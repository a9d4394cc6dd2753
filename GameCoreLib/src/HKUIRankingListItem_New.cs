using UnityEngine;

/// <summary>
/// A row of the new ranking list (see HKRankingListData_New); the Lua hotfix bridge hands it back.
/// </summary>
public class HKUIRankingListItem_New : MonoBehaviour
{
}
