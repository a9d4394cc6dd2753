using UnityEngine;

/// <summary>
/// List item whose click handlers the Lua hotfix bridge wraps; the parameters follow the bridge's
/// shared handler signatures, where none is shared they follow the sibling items (the item itself).
/// </summary>
public class HKLadderScoreRewardItem : MonoBehaviour
{
    public delegate void OnGetButtonClickDelegate(HKLadderScoreRewardItem _item);
}
