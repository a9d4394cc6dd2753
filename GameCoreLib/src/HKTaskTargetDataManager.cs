/*
 * Holds task-target display state and parses a goods string into a map keyed by the third
 * '#'-separated field, where each key holds every (first, second) pair that shares it.
 * AnalysisData rebuilds m_addGoods from scratch on each call. The other fields are plain state set
 * and read from outside, and ClearData resets only the show flag.
 */
using UnityEngine;
using System.Collections.Generic;

public class HKTaskTargetDataManager : HKSingletonMonoBehaviour<HKTaskTargetDataManager>
{
    public Dictionary<int, List<KeyValuePair<int, int>>> m_addGoods = new Dictionary<int, List<KeyValuePair<int, int>>>();
    public bool m_showTaskTarget;
    public bool m_closeTaskTarget;
    public string m_rewards;


    public bool m_canGetReward;
    public bool m_showProgress;
    public int m_countTargetValue;
    public int m_currentTargetValue;
    public string m_targetDes;
    public string m_simplerTargetDes;
    /// <summary>
    /// Input is '&amp;'-separated entries, each of the form 'a#b#key'; for example
    /// "1#5#3&amp;2#6#3" gives m_addGoods[3] = [(1,5),(2,6)]. An entry with fewer than three
    /// fields, or with non-numeric parts, makes the indexing or int.Parse throw, which leaves
    /// m_addGoods partly filled.
    /// </summary>
    public void AnalysisData(string _addGoods)
    {
        m_addGoods.Clear();
        string addGoods = _addGoods;
        if (!string.IsNullOrEmpty(addGoods))
        {
            string[] buffStrs = addGoods.Split('&');
            foreach (string buffstr in buffStrs)
            {
                string[] curBuffAttrNodeStrs = buffstr.Split('#');
                int buffId = int.Parse(curBuffAttrNodeStrs[2]);
                List<KeyValuePair<int, int>> attrNode = null;
                if (m_addGoods.TryGetValue(buffId, out attrNode))//原来处理的都用ContainsKey  在遇到开始ID |8#100#100 8和100 两个相同的ContainsKey检查出问题 attrType 攻击力会收到防御力77的影响
                {

                    KeyValuePair<int, int> curAttrNode = new KeyValuePair<int, int>(int.Parse(curBuffAttrNodeStrs[0]), int.Parse(curBuffAttrNodeStrs[1]));
                    attrNode.Add(curAttrNode);
                    continue;
                }
                attrNode = new List<KeyValuePair<int, int>>();
                KeyValuePair<int, int> node = new KeyValuePair<int, int>(int.Parse(curBuffAttrNodeStrs[0]), int.Parse(curBuffAttrNodeStrs[1]));
                attrNode.Add(node);
                m_addGoods.Add(buffId, attrNode);
            }
        }
    }

    public void ClearData() {
        m_showTaskTarget = false;
    }
}
