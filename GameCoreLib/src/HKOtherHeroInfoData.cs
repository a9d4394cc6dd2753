/*
 * Holds another player's stats and worn equipment as received as strings and turns them into item
 * objects for display and queries. Setting avatar_str rebuilds equipIds and equips from a comma
 * list of item ids. The stone, strengthen, magic, base and rune setters then parse comma lists
 * matched by position to equipIds and write into the matching item. So avatar_str has to be set
 * first, and setting it again discards what the other setters attached. The query methods read
 * equips by slot, by id, by visible body slots, by suit, and for the lowest strengthen level.
 */
using System;
using System.Collections.Generic;

public class HKOtherHeroInfoData
{
    public int ShowType;          //加入查询类型
    public int heroId;
    public bool onLine;
    public string heroName;
    public int vip;
    public int level;
    public long hp_now;       //当前血量    

    public long hp_max;       //总血量
    public int mp_now;        //当前魔量
    public int mp_max;        //总魔量
    public int attack;           //攻击                          
    public int defence;     //防御
    public int critical;       //暴击
    public int critical_break;//暴击破除          
    public float critical_multiple; //暴击倍数                
    public float critical_break_multiple;//暴击破除倍数
    public long power;        //战斗力                  
    public float currentSoul;    //当前魂量                
    public float turned_life_time;        //轮数
    public int maxSoul;       //魂量上限
    public float move_speed;      //基础移速                
    public int elment_fire;      // 伤害火                    
    public int elment_thunder;      // 伤害雷  
    public int elment_poison;       // 伤害毒 
    public int elment_light;       // 伤害光 
    public int elment_ice;       //伤害冰
    public int elment_wind;         // 伤害风                    
    public int occupation;
    public HKSpriteDefine.HKPlayerState state;
    public byte sex;
    public int guildOnLineTime;
    public int guildMoney;

    /// <summary>
    /// The raw strings are kept only in private fields; the public properties are setters that
    /// parse on assignment and have no getters.
    /// </summary>
    string _avatar_str;
    public List<int> equipIds;                       //装备ids
    public Dictionary<HKItemDefine.装备部位, HKItemDataL> equips;

    public int gem_lv = 0;
    string _stone_str;
    public int strengthen_lv;
    string _strengthLv_str;
    string _equipMagic_str;
    string _equipBase_str;
    string _equipRune_str;

    public string avatar_str
    {
        set
        {
            _avatar_str = value;
            parseEquip(_avatar_str);
        }
    }

    public string stone_str
    {
        set
        {
            _stone_str = value;
            parseStone(_stone_str);
        }
    }

    public string strengthLv_str
    {
        set
        {
            _strengthLv_str = value;
            parseStrengthLv(_strengthLv_str);
        }
    }

    public string equipMagic_str
    {
        set
        {
            _equipMagic_str = value;
            parseEquipMagic(_equipMagic_str);
        }
    }

    public string equipBase_str
    {
        set
        {
            _equipBase_str = value;
            parseEquipBase(_equipBase_str);
        }
    }

    public string equipRune_str
    {
        set
        {
            _equipRune_str = value;
            parseEquipRune(_equipRune_str);
        }
    }

    void parseEquip(string str)
    {
        HKDebug.Log("目标玩家装备:" + str);
        // Both collections are recreated before the empty check, so an empty or null string leaves
        // them empty but not null.
        equipIds = new List<int>();
        equips = new Dictionary<HKItemDefine.装备部位, HKItemDataL>();
        if (string.IsNullOrEmpty(str))
            return;
        string[] strs = str.Split(',');
        for (int i = 0; i < strs.Length; i++)
        {
            if (string.IsNullOrEmpty(strs[i]))
                continue;
            // Example: "101,,205" gives equipIds [101, 205], because empty entries are skipped.
            // The other strings must then have one entry per kept id, not per comma. A non-numeric
            // id makes int.Parse throw, and two items on the same e_pos make Dictionary.Add throw.
            int itemId = int.Parse(strs[i]);
            equipIds.Add(itemId);
            table_item_model itemModel = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(itemId);
            HKItemDataL _item = new HKItemDataL();
            _item.itemModelId = itemId;
            _item.itemModel = itemModel;
            _item.grade = itemModel.grade;
            equips.Add(_item.itemModel.e_pos, _item);
        }
    }

    void parseStone(string str)
    {
        HKDebug.Log("目标玩家镶嵌宝石:" + str);
        if (string.IsNullOrEmpty(str))
            return;
        string[] strs = str.Split(',');
        // Entry i belongs to equipIds[i]. If the count differs, an error is logged and nothing is
        // applied.
        if (strs.Length != equipIds.Count)
        {
            HKDebug.Error("宝石信息跟装备不匹配:" + str);
            return;
        }
        for (int i = 0; i < strs.Length; i++)
        {
            var str1 = strs[i];
            if (string.IsNullOrEmpty(str1))
                continue;
            // getItemById returns the first item with that model id, so two worn items sharing a
            // model id would both resolve to the same object.
            HKItemDataL hk = this.getItemById(equipIds[i]);
            // Example: with equipIds [101, 205], "3;7," splits into "3;7" and "". Item 101 gets
            // StoneIds [3, 7], and item 205 is left unchanged.
            var strs1 = str1.Split(';');
            hk.StoneIds = new int[strs1.Length];
            for (int j = 0; j < strs1.Length; j++)
            {
                hk.StoneIds[j] = int.Parse(strs1[j]);
            }
        }
    }

    void parseStrengthLv(string str)
    {
        HKDebug.Log("目标玩家强化数据:" + str);
        if (string.IsNullOrEmpty(str))
            return;
        string[] strs = str.Split(',');
        if (strs.Length != equipIds.Count)
        {
            HKDebug.Error("强化信息跟装备不匹配:" + str);
            return;
        }
        for (int i = 0; i < strs.Length; i++)
        {
            var str1 = strs[i];
            if (string.IsNullOrEmpty(str1))
                continue;
            HKItemDataL hk = this.getItemById(equipIds[i]);
            // Each non-empty entry is one integer strengthen level; empty entries keep the item's
            // current value.
            hk.strengthenGrade = int.Parse(str1);
        }
    }

    void parseEquipMagic(string str)
    {
        HKDebug.Log("目标玩家装备魔法属性数据:" + str);
        if (string.IsNullOrEmpty(str))
            return;
        string[] strs = str.Split(',');
        if (strs.Length != equipIds.Count)
        {
            HKDebug.Error("魔法属性数据跟装备不匹配:" + str);
            return;
        }
        for (int i = 0; i < strs.Length; i++)
        {
            var str1 = strs[i];
            if (string.IsNullOrEmpty(str1))
                continue;
            HKItemDataL hk = this.getItemById(equipIds[i]);
            // Properties are separated by '#', and each is "propertyId|value". Example:
            // "5|120#9|3" yields two properties, with the value text handed to
            // SetPropertyValueByValueType.
            var strs1 = str1.Split('#');
            List<HKProperty> list = new List<HKProperty>();
            // The list is attached before it is filled, so an entry whose parts are all malformed
            // still replaces the old list with an empty one.
            hk.magicElementList = list;
            for (int j = 0; j < strs1.Length; j++)
            {
                string es1 = strs1[j];
                if (string.IsNullOrEmpty(es1))
                    continue;
                var strs2 = es1.Split('|');
                if (strs2.Length != 2)
                    continue;
                HKProperty pro = new HKProperty(int.Parse(strs2[0]));
                pro.SetPropertyValueByValueType(strs2[1]);
                list.Add(pro);
            }
        }
    }

    void parseEquipRune(string str)
    {
        HKDebug.Log("目标玩家装备符文属性数据:" + str);
        if (string.IsNullOrEmpty(str))
            return;
        string[] strs = str.Split(',');
        if (strs.Length != equipIds.Count)
        {
            HKDebug.Error("符文属性数据跟装备不匹配:" + str);
            return;
        }
        for (int i = 0; i < strs.Length; i++)
        {
            var str1 = strs[i];
            if (string.IsNullOrEmpty(str1))
                continue;
            HKItemDataL hk = this.getItemById(equipIds[i]);
            var strs1 = str1.Split('#');
            // The rune entry must be exactly "id#level#odds". Any other part count skips it and
            // leaves the item's previous rune fields.
            if (strs1.Length != 3)
                continue;
            hk.runeId = int.Parse(strs1[0]);
            hk.runeLevel = int.Parse(strs1[1]);
            hk.runeOdds = int.Parse(strs1[2]);
        }
    }

    void parseEquipBase(string str)
    {
        HKDebug.Log("目标玩家装备基础属性数据:" + str);
        if (string.IsNullOrEmpty(str))
            return;
        string[] strs = str.Split(',');
        if (strs.Length != equipIds.Count)
        {
            HKDebug.Error("基础属性数据跟装备不匹配:" + str);
            return;
        }
        for (int i = 0; i < strs.Length; i++)
        {
            var str1 = strs[i];
            if (string.IsNullOrEmpty(str1))
                continue;
            HKItemDataL hk = this.getItemById(equipIds[i]);
            // Uses the same '#' and '|' format as the magic properties, but the result is stored
            // as baseProperty.
            var strs1 = str1.Split('#');
            List<HKProperty> list = new List<HKProperty>();
            hk.baseProperty = list;
            for (int j = 0; j < strs1.Length; j++)
            {
                string es1 = strs1[j];
                if (string.IsNullOrEmpty(es1))
                    continue;
                var strs2 = es1.Split('|');
                if (strs2.Length != 2)
                    continue;
                HKProperty pro = new HKProperty(int.Parse(strs2[0]));
                pro.SetPropertyValueByValueType(strs2[1]);
                list.Add(pro);
            }
        }
    }

    /// <summary>
    /// 获取某个部位的装备
    /// </summary>
    public HKItemDataL getItemByPostion(HKItemDefine.装备部位 position)
    {
        // Returns null when nothing is worn in that slot.
        if (equips.ContainsKey(position))
            return equips[position];
        return null;
    }
    public HKItemDataL getItemById(int id)
    {
        // Linear scan over the worn items, matched by model id rather than by slot.
        foreach (HKItemDataL itemDataL in equips.Values)
        {
            if (itemDataL.itemModelId == id)
                return itemDataL;
        }
        return null;
    }

    /// <summary>
    /// 获取所有出现在人身上的装备
    /// </summary>
    public List<table_item_model> getAllViewBodyEquip()
    {
        HKItemDefine.装备部位[] alls = new HKItemDefine.装备部位[] { HKItemDefine.装备部位.武器, HKItemDefine.装备部位.胸甲, HKItemDefine.装备部位.腿甲, HKItemDefine.装备部位.鞋子, HKItemDefine.装备部位.手套, HKItemDefine.装备部位.头盔 };
		List<table_item_model> _allEquip = new List<table_item_model>();

        // Fashion slots take the place of regular ones. A fashion weapon replaces the weapon, and
        // a fashion coat replaces chest, legs, shoes, gloves and helmet together.
        List<HKItemDefine.装备部位> fashionPos = new List<HKItemDefine.装备部位>();
        if (equips.ContainsKey(HKItemDefine.装备部位.时装武器))
        {
            fashionPos.Add(HKItemDefine.装备部位.时装武器);
        }
        else
        {
            fashionPos.Add(HKItemDefine.装备部位.武器);
        }
        if (equips.ContainsKey(HKItemDefine.装备部位.时装外套))
        {
            fashionPos.Add(HKItemDefine.装备部位.时装外套);
            // 找到外套对应的装备id
            if (string.IsNullOrEmpty(equips[HKItemDefine.装备部位.时装外套].itemModel.kind_param))
            {
                HKDebug.Error("时装衣服缺少其他部位.....");
            }
            else
            {
                // When the coat's kind_param is set, the extra models come from the item table.
                // They go into the list ahead of the slot items added in the loop below.
                _allEquip.AddRange(DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().getItemsByFashionCoat(equips[HKItemDefine.装备部位.时装外套].itemModel));
            }
        }
        else
        {
            fashionPos.Add(HKItemDefine.装备部位.胸甲);
            fashionPos.Add(HKItemDefine.装备部位.腿甲);
            fashionPos.Add(HKItemDefine.装备部位.鞋子);
            fashionPos.Add(HKItemDefine.装备部位.手套);
            fashionPos.Add(HKItemDefine.装备部位.头盔);
        }
        // Slots with nothing worn are skipped, so the list may be shorter than fashionPos.
        for (int i = 0; i < fashionPos.Count; ++i)
        {
            HKItemDataL itemLocal = null;
            if (equips.TryGetValue(fashionPos[i], out itemLocal))
            {
                _allEquip.Add(itemLocal.itemModel);
            }
        }
        return _allEquip;
    }

    public Dictionary<HKItemDefine.装备部位, HKItemDataL> GetSuitEquipInBody(int suitGroup, int suitId)
    {
        List<HKItemDataL> zz = System.Linq.Enumerable.ToList<HKItemDataL>(equips.Values);

        Dictionary<HKItemDefine.装备部位, HKItemDataL> suitList = new Dictionary<HKItemDefine.装备部位, HKItemDataL>();
        for (int i = 0; i < zz.Count; ++i)
        {
            HKItemDataL item = zz[i];
            // Keeps only equipment-kind items whose SuitId matches, keyed by their slot.
            if (item.itemModel.kind == (int)HKItemDefine.ItemKind.装备类型 && item.SuitId == suitId)
            {
                suitList.Add(item.itemModel.e_pos, item);
            }
        }
        return suitList;
    }

    public int GetBodyEquipStrengthenLevel_Min()
    {
        if (equips == null || equips.Count == 0)
            return 0;

        List<HKItemDataL> zz = System.Linq.Enumerable.ToList<HKItemDataL>(equips.Values);

        // A value of -1 marks that no level has been taken yet; fnum counts the non-fashion items
        // seen.
        int fsnum = -1;
        int fnum = 0;
        for (int i = 0; i < zz.Count; ++i)
        {
            HKItemDataL item = zz[i];
            if (item.itemModel.kind == (int)HKItemDefine.ItemKind.时装类装备)
                continue;
            if (fsnum == -1)
            {
                fsnum = item.strengthenGrade;
            }
            else if (fsnum > item.strengthenGrade)
            {
                fsnum = item.strengthenGrade;
            }
            ++fnum;
        }
        // Fewer than 8 non-fashion pieces returns 0. Example: eight pieces at levels
        // 5,5,4,3,6,5,5,4 return 3, while seven pieces return 0 whatever their levels.
        if (fnum < 8)
            return 0;
        return fsnum;
    }
}
