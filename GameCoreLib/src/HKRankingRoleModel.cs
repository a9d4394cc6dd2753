using UnityEngine;

/// <summary>
/// The role model shown beside a ranking list. Only the Lua bridge names this type so far, so it
/// carries no members of its own.
/// </summary>
public class HKRankingRoleModel : MonoBehaviour
{
}
