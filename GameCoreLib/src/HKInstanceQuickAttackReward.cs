/*
 * Plain data holder for one quick-attack reward: its instance, entry and attack counts, coins,
 * experience, and item lists stored as integer key/value pairs.
 */
using System;
using System.Collections.Generic;
using CatLib;
using Random = UnityEngine.Random;

public class HKInstanceQuickAttackReward
{
    public int m_attackIndex = 0;
    public int m_instanceId;
    public int m_enterNum;
    public int m_coinCount;
    public int m_expCount;
    public int m_itemCount;
    public List<KeyValuePair<int, int>> m_itemIdList = new List<KeyValuePair<int, int>>();
    public List<KeyValuePair<int, int>> m_fangpaiItemList = new List<KeyValuePair<int, int>>();
    public int m_quickAttackNum;

}
