/*
 * Holds one instance_stars_box row and, through AnalysisData, turns its add_goods text into pairs
 * of item id and count, filtered by the current hero's occupation. rewardItemList holds only what
 * AnalysisData last built.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class table_instance_stars_box : HKDataModelInterface
{
    public int id;
    public int chapter_id;
    public int box_type;
    public int need_stars;
    public int need_instance;
    public int add_exp;
    public int add_gold;
    public int add_diamond;
    public string add_goods;
    public string box_name;
    public string box_name_i18n;
    public string box_icon;
    public int box_order;
    //tolua exclude
    public byte difficulty;

    /// <summary>
    /// Not serialized, so it is built from add_goods by AnalysisData rather than read in with the
    /// row.
    /// </summary>
    [NonSerialized]
    private List<KeyValuePair<int, int>> _rewardItemList = new List<KeyValuePair<int, int>>();
    public List<KeyValuePair<int, int>> rewardItemList
    {
        get { return _rewardItemList; }
    }

    public void AnalysisData()
    {
        if (string.IsNullOrEmpty(add_goods))
        {
            return;
        }
        // Cleared first so repeated calls don't stack duplicates; an empty add_goods returns
        // above, before this point, leaving any earlier list in place.
        rewardItemList.Clear();
        // The format is id#count#occupation joined by '&'. For example, "1001#5#-1&1002#3#2" gives
        // (1001,5) for every hero and (1002,3) only when the hero's occupation is 2. Parts without
        // exactly three fields are skipped, and int.Parse throws on non-numeric text.
        string[] items = add_goods.Split('&');
        foreach (string item in items)
        {
            string[] itemdetail = item.Split('#');
            if (itemdetail.Length != 3)
            {
                continue;
            }
            int itemId = int.Parse(itemdetail[0]);
            int itemnum = int.Parse(itemdetail[1]);
            int occupation = int.Parse(itemdetail[2]);
            // Reads the hero from HKSpriteManager for every item, so the hero and its data must be
            // present whenever this runs.
            int occu = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation;
            if (occu == occupation || occupation == -1)
            {
                KeyValuePair<int, int> kv = new KeyValuePair<int, int>(itemId, itemnum);
                rewardItemList.Add(kv);
            }
        }
    }

    /// <summary>
    /// 兼容旧协议，本地读数据的不赋值
    /// </summary>
    /// <param name="_filedName"></param>
    /// <param name="_fieldValue"></param>
    /// <returns></returns>
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
