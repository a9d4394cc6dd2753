/*
 * Holds one mercenary's data for game code and, through the LuaCallCSharp attribute, for xLua
 * scripts. Each numeric stat sits in a private ObscuredInt behind a plain int property. The value
 * is kept encoded in memory and converted implicitly on every get and set. The monster sprite data
 * is looked up lazily by id. The room id tells whether the mercenary is in a dungeon.
 */
using XLua;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

[LuaCallCSharp]
public class HKMercenBaseData
{
    /// <summary>
    /// Backs id. The implicit ObscuredInt conversions encode on set and decode on get, so callers
    /// only ever see a plain int.
    /// </summary>
    private ObscuredInt _id;
    public int id{set{ _id = value;} get{ return _id; }}
    public table_mercen_model model;
    /// <summary>
    /// New instances start with unread set to true, and this class never clears it.
    /// </summary>
    public bool unread = true;
    public bool m_netMercen = true;
    /// <summary>
    /// Cache for monsterModel. It stays null until the first successful lookup.
    /// </summary>
    private HKSpriteData monstermodel;
    public HKSpriteData monsterModel
    {
        get
        {
            // Looks up by the current id only while the cache is null. A null result is retried on
            // the next read, but once data is found it is kept even if id changes later.
            if (monstermodel == null)
            {
                monstermodel = DataBaseManager<HKSpriteBaseModelManager, table_monster_model>.GetInstance().GetMonsterDataById(id);
            }
            return monstermodel;
        }
    }
    private ObscuredInt _starServer;
    public int starServer
    {
        set{ _starServer = value;} 
        get{ return _starServer; }
    }
    
    private ObscuredInt _resonanceServer;
    public int resonanceServer
    {
        set{ _resonanceServer = value;} 
        get{ return _resonanceServer; }
    }
    
    private ObscuredInt _resonanceExpServer;
    public int resonanceExpServer
    {
        set{ _resonanceExpServer = value;} 
        get{ return _resonanceExpServer; }
    }
 
    private ObscuredInt _level;
    public int level
    {
        set{_level = value;} 
        get{ return _level; }
    }
 
    private ObscuredInt _haloId;
    public int haloId
    {
        set{_haloId = value;} 
        get{return _haloId; }
    }
 
    private ObscuredInt _haloLevel;
    public int haloLevel
    {
        set{_haloLevel = value;} 
        get{ return _haloLevel; }
    }
 
    private ObscuredInt _loyalty;
    public int loyalty
    {
        set{_loyalty = value;} 
        get{ return _loyalty; }
    }
 
    private ObscuredInt _exp;
    public int exp
    {
        set{_exp = value;} 
        get{ return _exp; }
    }
 
    private ObscuredInt _nextExp;
    public int nextExp
    {
        set{_nextExp = value;} 
        get{ return _nextExp; }
    }
 
    private ObscuredInt _expAll;
    public int expAll
    {
        set{ _expAll = value;} 
        get{ return _expAll; }
    }
 
    private ObscuredInt _hp;
    public int hp
    {
        set{_hp = value;} 
        get{ return _hp; }
    }
 
    private ObscuredInt _attack;
    public int attack
    {
        set{_attack = value;} 
        get{ return _attack; }
    }
 
    private ObscuredInt _defence;
    public int defence
    {
        set{_defence = value;} 
        get{ return _defence; }
    }
 
    private ObscuredInt _critical;
    public int critical
    {
        set{_critical = value;} 
        get{ return _critical; }
    }
 
    private ObscuredInt _critical_break;
    public int critical_break
    {
        set{_critical_break = value;} 
        get{ return _critical_break; }
    }
 
    private ObscuredInt _hurt_add;
    public int hurt_add
    {
        set{ _hurt_add = value;} 
        get{ return _hurt_add; }
    }
 
    private ObscuredInt _hurt_red;
    public int hurt_red
    {
        set{ _hurt_red = value;} 
        get{ return _hurt_red; }
    }
 
    /// <summary>
    /// Stored as given and not derived from the stats above anywhere in this class.
    /// </summary>
    private ObscuredInt _PowerValue;
    public int PowerValue
    {
        set{ _PowerValue = value;} 
        get{ return _PowerValue; }
    }
    
    public Dictionary<int, int> spellData = new Dictionary<int, int>();
    public int m_indexH = -1;
    public int m_indexV = -1;
    /// <summary>
    /// -1 means no room. MercenInDungeon compares against exactly this value, so any other value,
    /// including 0, counts as being in a dungeon.
    /// </summary>
    public int m_roomId = -1;
    
    public bool MercenInDungeon()
    {
        return m_roomId != -1;
    }
    
}
