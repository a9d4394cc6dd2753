/*
 * Holds the editing state for configuring dynamic traps: the table, trap names, a selected index,
 * the current item and a state. TrapItem pairs a trap's name, its instance and its config.
 */
using System.Collections.Generic;
using UnityEngine;
public class HKDynamicTrapSetting : MonoBehaviour
{
    public Dictionary<string, HKSceneTrapList> tableDictionary = new Dictionary<string, HKSceneTrapList>();
    public HKSceneTrapTable table;
    public List<string> TrapNames = new List<string>();
    public string ShowInfo = string.Empty;
    [HideInInspector]
    public HKSceneTrapList Config;

    /// <summary>
    /// Starts at -1, which lies outside every list index.
    /// </summary>
    public int selectedIndex = -1;
    public HKDynamicTrapSetting.TrapItem currentItem = null;
    public HKDynamicTrapSetting.MyState mState = HKDynamicTrapSetting.MyState.None;

    public class TrapItem
    {
        public string TrapName;
        public GameObject Trap;
        public HKSceneTrapConfig config;
    }
    public enum MyState
    {
        None = 0,
        WaitingSelect = 1,
        Editing = 2,
        Error = 3
    }
}
