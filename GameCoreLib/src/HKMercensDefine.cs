/*
 * Central constants and static helpers for mercenaries. It maps halo property ids to display names
 * and to halo bonus types, and parses skill strings into id-to-level maps. It also builds sorted
 * skill lists for the UI and computes combat power from a model row and a resonance level. The
 * helpers keep no state of their own: table rows come from DataBaseManager singletons at call
 * time, so results follow whatever those managers hold when called.
 */
using System;

using System.Collections.Generic;
using System.Linq;

public class HKMercensDefine
{

    public enum MercenGroupAddProType
    {
        none = 0,
        Hp = 1,
        Atk = 2,
        Def = 3,
        CRT = 4,
        CRT_RED = 5,
        HurtUp = 6,
        HurtDown = 7,
    }
    public enum MercenHaloAddProType
    {
        None = 0,
        AddHp = 1,
        AddAtk = 2,
        AddDef = 3,
        AddHurtUp = 4,
        AddHurtDown = 5,
    }

    /// <summary>
    /// Members start at 1, so default(ShowUIType), which is 0, matches no named value.
    /// </summary>
    public enum ShowUIType
    {            
        detailInfo=1,            
        upLevel=2,            
        skill=3,            
        upStar=4,            
        resonance =5,            
        debris=6,            
        halo=7,
        liandong=8,
    }

    //佣兵最大星级
    public static int MercenGradeS = 6;

    //获得技能碎片数量
    public static int GetSkillForReelNum = 1;

    //获得共鸣石数量
    public static int ResonanceStoneNeedNum = 1;
    //获得升阶石数量
    public static int MercenUpLevelStroneNeedNum = 1;


    //属性光环id
    public static int MercenHaloRandom = 1;
    //160%
    public static float MercenHaloMian = 160;
    //110%
    public static float MercenHaloFight = 110;

    /// <summary>
    /// Ids 1 and 7 to 12 and the linked ids 27 to 33 share display names, but the linked block
    /// orders them ATK, DEF, HP instead of HP, ATK, DEF. For example, 1 and 29 both give "HP". Any
    /// other id returns an empty string.
    /// </summary>
    public static string GetHaloPropertyNameById(int _type)
    {
        switch (_type)
        {
            case 1:
                return "HP";
            case 7:
                return "ATK";
            case 8:
                return "DEF";
            case 9:
                return "Crit.";
            case 10:
                return "Crit. Res.";
            case 11:
                return "DMG Reduc.";
            case 12:
                return "DMG Inc.";

            //关联属性
            case 27:
                return "ATK";
            case 28:
                return "DEF";
            case 29:
                return "HP";
            case 30:
                return "Crit.";
            case 31:
                return "Crit. Res.";
            case 32:
                return "DMG Reduc.";
            case 33:
                return "DMG Inc.";

                
        }

        return string.Empty;
    }


    /// <summary>
    /// 通过光环类型得到光环增加的值类型
    /// </summary>
    /// <param name="_type"></param>
    /// <returns></returns>
    public static MercenHaloAddProType GetMercenHaloAddProTypeById(int _type)
    {
        // Uses the same id sets as GetHaloPropertyNameById. The crit ids 9, 10, 30 and 31 return
        // None, just like unknown ids, so None cannot tell a crit halo from an unmapped one.
        switch (_type)
        {
            case 1:
                return MercenHaloAddProType.AddHp;
            case 7:
                return MercenHaloAddProType.AddAtk;
            case 8:
                return MercenHaloAddProType.AddDef;
            case 9:
                return MercenHaloAddProType.None;
            case 10:
                return MercenHaloAddProType.None;
            case 11:
                return MercenHaloAddProType.AddHurtDown;
            case 12:
                return MercenHaloAddProType.AddHurtUp;
            
            case 27://atk
                return MercenHaloAddProType.AddAtk;
            case 28:
                return MercenHaloAddProType.AddDef;
            case 29:
                return MercenHaloAddProType.AddHp;
            case 30:
                return MercenHaloAddProType.None;
            case 31:
                return MercenHaloAddProType.None;
            case 32:
                return MercenHaloAddProType.AddHurtDown;
            case 33:
                return MercenHaloAddProType.AddHurtUp;
        }
        return MercenHaloAddProType.None;
    }


    /// <summary>
    /// 将佣兵技能字符串 转换成 ID——等级键值对
    /// </summary>
    /// <param name="_spellStr"></param>
    /// <returns></returns>
    public static Dictionary<int, int> GetMercenSpellByStr(int _mercenId,string _spellStr)
    {
        Dictionary<int, int> spellDic = new Dictionary<int, int>();
        
        // A string with neither separator, such as a lone "101", is rejected with an error log and
        // an empty map rather than parsed as one skill. A null string throws here.
        if (!_spellStr.Contains("#") && !_spellStr.Contains("|"))
        {
            //佣兵技能字符串内容有问题
            UnityEngine.Debug.LogError(string.Format("错误：招募获得的佣兵{0}技能为0", _mercenId));
            return spellDic;
        }

        // Entries are split on '#', and each holds a skill id optionally followed by '|' and a
        // level, so "101|3#102|5" gives {101:3, 102:5}.
        string[] temp = _spellStr.Split('#');
        // This is declared outside the loop, so an entry without '|' reuses the previous entry's
        // level, or 0 for the first entry. For example, "101|3#102" gives {101:3, 102:3}.
        int spellLevel = 0;

        for (int i = 0; i < temp.Length; i++)
        {
            string[] spellvalue = temp[i].Split('|');

            if (spellvalue.Length > 1)
            {
                spellLevel = int.Parse(spellvalue[1]);
            }
            // A repeated skill id makes Dictionary.Add throw, and a non-numeric or empty part,
            // such as one left by a trailing '#', makes int.Parse throw.
            spellDic.Add(int.Parse(spellvalue[0]), spellLevel);
        }

        return spellDic;
    }

    /// <summary>
    /// A missing base data or unknown skill gives 0, which GetSkillItemModels treats as not
    /// learned.
    /// </summary>
    public static int GetMercenSkillLevel(int _skillId, HKMercenBaseData _baseData)
    {
        if (_baseData != null &&
            _baseData.spellData.ContainsKey(_skillId))
        {
            return _baseData.spellData[_skillId];
        }
        return 0;
    }

    public static List<HKUIMercenSkillItemModel> GetSkillItemModels(HKMercenBaseData _baseData)
    {
        return GetSkillItemModels(_baseData.model, _baseData);
    }

    public static List<HKUIMercenSkillItemModel> GetSkillItemModels(table_mercen_model _data, HKMercenBaseData _baseData)
    {
        // The model's skill field lists plain '#'-separated skill ids with no levels. Levels come
        // from _baseData, and a null _baseData gives every skill level 0.
        string[] temp = _data.skill.Split('#');
        List<HKUIMercenSkillItemModel> models = new List<HKUIMercenSkillItemModel>();
        for (int i = 0; i < temp.Length; i++)
        {
            HKUIMercenSkillItemModel _mdoel = new HKUIMercenSkillItemModel();
            _mdoel.orderId = i;
            _mdoel.skillId = int.Parse(temp[i]);
            _mdoel.Level = GetMercenSkillLevel(_mdoel.skillId, _baseData);
            models.Add(_mdoel);
        }
        if(models.Count>0)
        {
            // LINQ OrderBy is stable, so the second sort puts learned skills first while each
            // group keeps table order. Skills 5#6#7 with levels 0, 2, 0 come out as 6, 5, 7.
            return models.OrderBy(l => l.orderId).OrderByDescending(l => l.Level > 0).ToList();
        }
        return models;

        
    }

    

    /// <summary>
    /// 获得佣兵技能总等级
    /// </summary>
    /// <param name="_baseData"></param>
    /// <returns></returns>
    public static int GetMercenSkillLevelSum(HKMercenBaseData _baseData)
    {
        // An empty spellData sums to 0, and a null _baseData throws.
        return _baseData.spellData.Values.Sum();
    }

    /// <summary>
    /// 将kind_param转换成table_mercen_model
    /// </summary>
    /// <param name="_kind_param"></param>
    /// <returns></returns>
    public static table_mercen_model GetMercenDataByKindParam(string _kind_param)
    {
        // The first two parts are taken as mercenary id and star, and any further parts are
        // ignored. Fewer than two parts return null instead of a row.
        List<string> temp = CommonTools.SplitString(_kind_param, '#');

        if (temp.Count < 2)
        {
            return null;
        }

        int mercenId = int.Parse(temp[0]);
        int mercenStar = int.Parse(temp[1]);

        return DataBaseManager<HKMercenModelManager,table_mercen_model>.GetInstance().GetMercenSpellModel(mercenId, mercenStar);
    }


    /// <summary>
    /// 计算战力
    /// </summary>
    /// <param name="_mercenId"></param>
    /// <param name="_star"></param>
    /// <param name="_responanceLevel"></param>
    /// <returns></returns>
    public static int GetMercenPower(int _mercenId, int _star,int _responanceLevel=1)
    {
        table_mercen_model data = DataBaseManager<HKMercenModelManager, table_mercen_model>.GetInstance().GetMercenSpellModel(_mercenId, _star);
        return GetMercenPower(data, _responanceLevel);
    }

    public static int GetMercenPower(table_mercen_model _data,int _responanceLevel=1)
    {
        // Each stat is scaled by resonance_percent through CommonTools.GetMercenAddAttr, then
        // multiplied by the exchange_value of the power config row whose id matches
        // GetHaloPropertyNameById (1 HP, 7 ATK, 8 DEF, 9 and 10 crit, 12 damage increase, 11
        // damage reduction). Each stat is truncated to int before the sum, so fractions are
        // dropped per stat rather than once at the end.
        table_mercen_resonance rd = DataBaseManager<HKMercenResonanceManager, table_mercen_resonance>.GetInstance().GetModelDescTableById(_responanceLevel);

        int hp = (int)(CommonTools.GetMercenAddAttr(rd.resonance_percent, _data.hp) * DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance().GeTablePowerConfigModel(1).exchange_value);
        int atk = (int)(CommonTools.GetMercenAddAttr(rd.resonance_percent, _data.attack) * DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance().GeTablePowerConfigModel(7).exchange_value);
        int def = (int)(CommonTools.GetMercenAddAttr(rd.resonance_percent, _data.defence) * DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance().GeTablePowerConfigModel(8).exchange_value);
        int critical = (int)(CommonTools.GetMercenAddAttr(rd.resonance_percent, _data.critical) * DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance().GeTablePowerConfigModel(9).exchange_value);
        int critical_break = (int)(CommonTools.GetMercenAddAttr(rd.resonance_percent, _data.critical_break) * DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance().GeTablePowerConfigModel(10).exchange_value);
        int hurt_add = (int)(CommonTools.GetMercenAddAttr(rd.resonance_percent, _data.hurt_add) * DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance().GeTablePowerConfigModel(12).exchange_value);
        int hurt_red = (int)(CommonTools.GetMercenAddAttr(rd.resonance_percent, _data.hurt_red) * DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance().GeTablePowerConfigModel(11).exchange_value);

        return hp + atk + def + critical + critical_break + hurt_add + hurt_red;
    }
}
