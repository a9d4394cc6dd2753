using UnityEngine;

/// <summary>
/// A trap point placed in a stage: HKGuanQiaPlay finds it by name (and index), callers read its
/// id and its position.
/// </summary>
public class HKTrapItem : MonoBehaviour
{
    public int id;
}
