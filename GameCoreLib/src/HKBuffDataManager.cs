/*
 * Loads the buff table into per-id lists of level rows, looks rows up by id and level, and builds
 * runtime buff objects from a row's type. After the base load fills rawDatas, LoadTableData groups
 * the rows into buffDatas. GetBuffDataById reads from it. The two local-data getters call it on a
 * cache miss, parse the row's buffeffect string into staged effect data and keep the result in
 * localBuffDatas. The two static factories need no loaded state and only switch on the row's type
 * field.
 */
using System.Collections.Generic;
using static HKBuffDefine;

[DataManager("buff")]
public class HKBuffDataManager : DataBaseManager<HKBuffDataManager, table_buff>
{
    public delegate void LoadBuffDataFinishHandle();

    /// <summary>
    /// Maps a buff id to all of its rows, one per level, in the order they appear in rawDatas. Only
    /// LoadTableData fills it.
    /// </summary>
    private readonly Dictionary<int, List<table_buff>> buffDatas = new Dictionary<int, List<table_buff>>();

    private readonly Dictionary<int, Local_BuffData> localBuffDatas = new Dictionary<int, Local_BuffData>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        // Runs after the base load so that rawDatas is populated. Null rows are skipped, and each
        // other row is appended to the list for its id; the list is created the first time that id
        // is seen.
        for (var i = 0; i < rawDatas.Count; i++)
        {
            var val = rawDatas[i];
            if (val == null) continue;
            if (!buffDatas.TryGetValue(val.id, out var value))
            {
                value = new List<table_buff>();
                buffDatas.Add(val.id, value);
            }

            value.Add(val);
        }
    }

    public table_buff GetBuffDataById(int _buffId, int _level = 1)
    {
        if (buffDatas != null && buffDatas.Count > 0)
        {
            List<table_buff> value = null;
            if (buffDatas.TryGetValue(_buffId, out value))
            {
                foreach (var item in value)
                    if (item.buff_level == _level)
                        return item;
            }
        }

        // Reached for an unknown id, for an id with no row at that level, or for an empty table.
        // It logs the id and level before returning null.
        HKDebug.Log(_buffId + " " + _level);
        return null;
    }

    public List<BuffEffectStage> GetBuffLocalEffectDataById(int _buffId, int _buffLevel)
    {
        // The cache key is the buff id only, so _buffLevel matters only when the entry is first
        // built. A later call for another level gets the entry parsed from the first requested
        // level.
        if (!localBuffDatas.ContainsKey(_buffId))
        {
            var buffData = GetBuffDataById(_buffId, _buffLevel);
            if (buffData == null) return null;
            localBuffDatas.Add(buffData.id, parseLocalDataForBuffData(buffData));
        }

        return localBuffDatas[_buffId].buffEffects;
    }

    public List<BuffAudioStage> GetBuffLocalAudioDataById(int _buffId)
    {
        if (!localBuffDatas.ContainsKey(_buffId))
        {
            // Uses the default level 1 when it has to build a missing entry. An entry the effect
            // getter already created is reused whatever its level.
            var buffData = GetBuffDataById(_buffId);
            if (buffData == null) return null;
            localBuffDatas.Add(buffData.id, parseLocalDataForBuffData(buffData));
        }

        return localBuffDatas[_buffId].buffSounds;
    }

    /// <summary>
    ///     工厂类,逻辑端使用
    /// </summary>
    public static HKBuffL CreateBuff(table_buff _buffData)
    {
        // A null row, or a type with no case, gives null, so callers must check the result.
        if (_buffData != null)
            switch (_buffData.type)
            {
                case (int) HKBuffType.XiXue:
                    return new NBuff_XiXue(_buffData);
                case (int) HKBuffType.XuanYun:
                    return new NBuff_XuanYun(_buffData);
                case (int) HKBuffType.DingShen:
                    return new NBuff_DingShen(_buffData);
                case (int) HKBuffType.BingDong:
                    return new NBuff_BingDong(_buffData);
                case (int) HKBuffType.ZhongDu:
                    return new NBuff_ZhongDu(_buffData);
                case (int) HKBuffType.JianSu:
                    return new NBuff_JianSu(_buffData);
                case (int) HKBuffType.DuZhang:
                    return new NBuff_DuZhang(_buffData);
                case (int) HKBuffType.MeiHuo:
                    return new NBuff_MeiHuo(_buffData);
                case (int) HKBuffType.LiuXue:
                    return new NBuff_LiuXue(_buffData);
                case (int) HKBuffType.GuWu:
                    return new NBuff_GuWu(_buffData);
                case (int) HKBuffType.WuDi:
                    return new NBuff_WuDi(_buffData);
                case (int) HKBuffType.ShengMingQiangHua:
                    return new NBuff_ShengMingQiangHua(_buffData);
                case (int) HKBuffType.GongJiQiangHua:
                    return new NBuff_GongJiQiangHua(_buffData);
                case (int) HKBuffType.FangYuQiangHua:
                    return new NBuff_FangYuQiangHua(_buffData);
                case (int) HKBuffType.ShenZhiZhuFu:
                    return new NBuff_ShenZhiZhuFu(_buffData);
                case (int) HKBuffType.ShengMingRuoHua:
                    return new NBuff_ShengMingRuoHua(_buffData);
                case (int) HKBuffType.GongJiRuoHua:
                    return new NBuff_GongJiRuoHua(_buffData);
                case (int) HKBuffType.FangYuRuoHua:
                    return new NBuff_FangYuRuoHua(_buffData);
                case (int) HKBuffType.RanShao:
                    return new NBuff_RanShao(_buffData);
                default:
                    return null;
            }

        return null;
    }

    /// <summary>
    ///     工厂类，下面监听使用
    /// </summary>
    public static ServerBackBaseBuff CreateServerBackBuff(table_buff _buffData)
    {
        // Only the four listed types get a dedicated class. Every other type still gets a plain
        // ServerBackBaseBuff, and only a null row gives null.
        if (_buffData != null)
            switch (_buffData.type)
            {
                case (int) HKBuffType.XuanYun:
                    return new NBServerBuff_XuanYun(_buffData);
                case (int) HKBuffType.DingShen:
                    return new NBServerBuff_DingShen(_buffData);
                case (int) HKBuffType.BingDong:
                    return new NBServerBuff_BingDong(_buffData);
                case (int) HKBuffType.MeiHuo:
                    return new NBServerBuff_MeiHuo(_buffData);
                default:
                    return new ServerBackBaseBuff(_buffData);
            }

        return null;
    }

    //根据ID获取最大等级
    public int GetMaxLevelById(int _id)
    {
        // Gives the row count for the id, so three level rows give 3. An unknown id
        // gives 0.
        if (buffDatas.TryGetValue(_id, out var buffs))
            return buffs.Count;
        return 0;
    }

    private Local_BuffData parseLocalDataForBuffData(table_buff _buffData)
    {
        var localBuffData = new Local_BuffData();
        localBuffData.buffId = _buffData.id;
        // A null or empty buffeffect gives an entry with its id set and empty lists.
        if (string.IsNullOrEmpty(_buffData.buffeffect)) return localBuffData;
        // Segments split on '#' map to stages by position: 0 is Birth, 1 is Duration and 2 is
        // Dead. A fourth or later segment keeps the enum's default stage. For "A##B" there are
        // three stages, and the Duration stage has no effect.
        var _effects = _buffData.buffeffect.Split('#');
        for (var i = 0; i < _effects.Length; i++)
        {
            var stage = new BuffEffectStage();

            if (i == 0) stage.buffStage = HKBuffDefine.HKBuffStage.Birth;
            else if (i == 1) stage.buffStage = HKBuffDefine.HKBuffStage.Duration;
            else if (i == 2) stage.buffStage = HKBuffDefine.HKBuffStage.Dead;

            // An empty segment still adds its stage with an empty effect list, which keeps later
            // segments at their positions.
            if (!string.IsNullOrEmpty(_effects[i]))
                stage.effectList.Add(parseEffectDataBaseForStr(_effects[i]));
            localBuffData.buffEffects.Add(stage);
        }

        return localBuffData;
    }

    private HKEffectDataBase parseEffectDataBaseForStr(string _str)
    {
        // Expects at least three '|' parts: path, bind target and offset. With fewer parts,
        // strs[1] or strs[2] throws IndexOutOfRangeException.
        var strs = _str.Split('|');
        var effectDataBase = new HKEffectDataBase();
        effectDataBase.path = strs[0];
        // An empty second part means no binding. "-1" marks relative coordinates and leaves
        // effectBindPosType at the HKEffectDataBase default. Any other text is stored as the bind
        // name.
        if (string.IsNullOrEmpty(strs[1]))
        {
            effectDataBase.effectBindPosType = EffectBindPosType.None;
        }
        else if (strs[1].Equals("-1"))
        {
            effectDataBase.IsRelativelyCoordinate = true;
        }
        else
        {
            effectDataBase.effectBindPosType = EffectBindPosType.BindName;
            effectDataBase.bindName = strs[1];
        }

        effectDataBase.bindOffset = CommonTools.parseParamVector3(strs[2], ',');
        return effectDataBase;
    }
}
