/*
 * Shows the hero's gold, energy and diamond totals in three labels and lets callers update one
 * label by attribute id.
 */
using System.Collections.Generic;
using UnityEngine;


public class HKGoldPropertyUpdate : MonoBehaviour
{
    /// <summary>
    /// Keys are attribute enum values cast to int; filled in Start, so setValue called before Start
    /// finds nothing.
    /// </summary>
    public Dictionary<int, UILabel> propertys = new Dictionary<int, UILabel>();
    public UILabel gold;
    public UILabel soule;
    public UILabel diamond;

    void Start()
    {
        propertys.Add((int)HKHeroDefine.角色属性枚举.魔晶, soule);
        propertys.Add((int)HKHeroDefine.角色属性枚举.钻石, diamond);
        propertys.Add((int)HKHeroDefine.角色属性枚举.金币, gold);
        init();
    }

    void Update()
    {
    }
    public void init()
    {
        HKHeroL _hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
        gold.text = _hero.Data.gold + string.Empty;
        soule.text = _hero.Data.energy + string.Empty;
        diamond.text = _hero.Data.GetAllDiamond() + string.Empty;
    }

    public void setValue(int key, int value)
    {
        UILabel _lable = null;
        // Ids with no mapped label are ignored.
        if (propertys.TryGetValue(key, out _lable))
        {
            _lable.text = value + string.Empty;
        }
    }
}
