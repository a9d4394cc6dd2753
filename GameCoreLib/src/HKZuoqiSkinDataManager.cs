/*
 * Indexes the table_zuoqi_skin rows by id and by type, and answers neighbour queries within one
 * type by star or by avatar_id. LoadTableData fills both maps from rawDatas; every other method
 * reads them, mostly through linear scans over datas. Where several rows match equally, the result
 * depends on dictionary enumeration order. GetSpeicalItemModels also filters by nowKaifuDay from
 * the HKHolyManager instance, and GetMountNameByType resolves names through
 * HKZuoqiAvatarDataManager.
 */
using System.Collections.Generic;
using System.Linq;

[DataManager("zuoqi_skin")]
public class HKZuoqiSkinDataManager : DataBaseManager<HKZuoqiSkinDataManager, table_zuoqi_skin>
{
    /// <summary>
    /// Every row keyed by id. A duplicate id makes Add throw during loading.
    /// </summary>
    private readonly Dictionary<int, table_zuoqi_skin> datas   = new Dictionary<int, table_zuoqi_skin>();
    /// <summary>
    /// Maps a type to its smallest id. For example, type 4 rows with ids 42, 40 and 41 keep 40.
    /// </summary>
    private          Dictionary<int, int>              avatarFirstSkinId = new Dictionary<int, int>();


    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < rawDatas.Count; i++)
        {
            var tableData = rawDatas[i];
            datas.Add(tableData.id, tableData);
            
            if(!avatarFirstSkinId.ContainsKey(tableData.type))
            {
                avatarFirstSkinId.Add(tableData.type, tableData.id);
            }
            else
            {
                if(avatarFirstSkinId[tableData.type] > tableData.id)
                {
                    avatarFirstSkinId[tableData.type] = tableData.id;
                }
            }
        }
    }

    /// <summary>
    /// 获取坐骑所有皮肤的数据
    /// </summary>
    public List<table_zuoqi_skin> GetZuoqiSkinAll()
    {
        // Returns a new list of all rows, or null instead of an empty list before loading.
        if(datas.Count > 0)
        {
            return datas.Values.ToList();
        }

        return null;
    }

    /// <summary>
    /// 根据坐骑皮肤id拿到特殊坐骑数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public table_zuoqi_skin GetZuoqiSkinById(int id)
    {
        if(datas.ContainsKey(id))
        {
            return datas[id];
        }

        return null;
    }

    public List<HKUIRareMountsSpeicalItemModel> GetSpeicalItemModels()
    {
        var _listData = new List<HKUIRareMountsSpeicalItemModel>();

        foreach (var kvp in avatarFirstSkinId)
        {
            var _data = GetZuoqiSkinById(kvp.Value);
            // A type's first row is listed only once nowKaifuDay reaches its server_open_day. For
            // example, a value of 7 hides the row until day 7.
            if(_data .server_open_day<= HKSingletonInst<HKHolyManager>.GetInstance().nowKaifuDay)
            {
                _listData.Add(new HKUIRareMountsSpeicalItemModel(_data.avatar_id, kvp.Value));
            }
        }

        // Unlike the item list in the model manager, this list is not sorted and follows
        // dictionary enumeration order.
        return _listData;
    }

    /// <summary>
    /// 根据类型和品阶 拿到上一阶数据
    /// </summary>
    /// <param name="_currData">当前数据</param>
    /// <returns></returns>
    public table_zuoqi_skin GetZuoqiUpSkin(table_zuoqi_skin _currData)
    {
        table_zuoqi_skin _data = null;
        foreach (var unit in datas)
        {
            // Takes the first row of the same type whose star is exactly one lower. The result is
            // null when that star is missing for the type.
            if(unit.Value.type == _currData.type && unit.Value.star == _currData.star - 1)
            {
                _data = unit.Value;
                break;
            }
        }

        return _data;
    }

    /// <summary>
    /// 根据类型和品阶 拿到下一阶数据
    /// </summary>
    /// <param name="_currData">当前数据</param>
    /// <returns></returns>
    public table_zuoqi_skin GetZuoqiNextSkin(table_zuoqi_skin _currData)
    {
        table_zuoqi_skin _data = null;
        foreach (var unit in datas)
        {
            // Takes the first row of the same type whose star is exactly one higher, or null at
            // the top star.
            if(unit.Value.type == _currData.type && unit.Value.star == _currData.star + 1)
            {
                _data = unit.Value;
                break;
            }
        }

        return _data;
    }

    /// <summary>
    /// 获取一个系列下的最大星级外形（数据最大）
    /// </summary>
    /// <param name="_type"></param>
    /// <returns></returns>
    public table_zuoqi_skin GetMaxAvatar(int _type)
    {
        // Returns the highest-star row of the type, with ties going to the first enumerated, since
        // OrderByDescending is stable. First throws InvalidOperationException when the type has no
        // rows.
        return datas.Values.Where(l => l.type == _type).OrderByDescending(l => l.star).First();
    }

    /// <summary>
    /// 获取上一阶外观
    /// </summary>
    /// <param name="_currData"></param>
    /// <returns></returns>
    public table_zuoqi_skin GetUpAvatar(table_zuoqi_skin _currData)
    {
        table_zuoqi_skin _result = null;

        foreach (var unit in datas)
        {
            if(unit.Value.type != _currData.type)
            {
                continue;
            }

            // Only lower-star rows of the same type whose avatar_id differs from the current one
            // count, so star steps that keep the same look are skipped.
            if(unit.Value.star >= _currData.star)
            {
                continue;
            }

            if(unit.Value.avatar_id == _currData.avatar_id)
            {
                continue;
            }

            if(_result == null)
            {
                _result = unit.Value;
                continue;
            }

            // The first candidate is kept and is replaced only by a higher star with a different
            // avatar_id. For example, current star 5 avatar C with rows star 1 A, star 3 B, star 4
            // B scanned in that order: A is kept, star 3 B replaces it, and star 4 B is skipped as
            // the same avatar, so the result is star 3 B.
            if(unit.Value.star > _result.star && unit.Value.avatar_id != _result.avatar_id)
            {
                _result = unit.Value;
            }
        }

        return _result;
    }

    /// <summary>
    /// 获取下一阶阶外观
    /// </summary>
    /// <param name="_currData"></param>
    /// <returns></returns>
    public table_zuoqi_skin GetNextAvatar(table_zuoqi_skin _currData)
    {
        table_zuoqi_skin _result = null;

        foreach (var unit in datas)
        {
            if(unit.Value.type != _currData.type)
            {
                continue;
            }

            // Only higher-star rows of the same type with another avatar_id count, so upgrades
            // that keep the current look are skipped.
            if(unit.Value.star <= _currData.star)
            {
                continue;
            }

            if(unit.Value.avatar_id == _currData.avatar_id)
            {
                continue;
            }

            if(_result == null)
            {
                _result = unit.Value;
                continue;
            }

            // Keeps the lowest qualifying star. For example, current star 2 avatar A with rows
            // star 3 A, star 5 B and star 4 C gives star 4 C.
            if(unit.Value.star < _result.star)
            {
                _result = unit.Value;
            }
        }

        return _result;
    }

    /// <summary>
    /// 根据类型拿到所有的坐骑外形的数值
    /// </summary>
    /// <param name="_type"></param>
    /// <returns></returns>
    public List<table_zuoqi_skin> GetAvatarByType(int _type)
    {
        // Keeps one row per avatar_id within the type (the first enumerated), then sorts by star
        // ascending. For example, stars 1 and 2 sharing avatar A plus star 3 with avatar B give
        // two rows.
        return datas.Values.Where(l => l.type == _type).GroupBy(l => l.avatar_id).Select(l => l.First()).OrderBy(l => l.star).ToList();
    }

    /// <summary>
    /// 通过类型和品阶拿到一条数据
    /// </summary>
    /// <param name="_type"></param>
    /// <param name="_star"></param>
    /// <returns></returns>
    public table_zuoqi_skin GetDataByStar(int _type, int _star)
    {
        foreach (var unit in datas)
        {
            // Uses the same type-and-star match as the neighbour lookups, but for an explicit
            // star. It returns the first match in enumeration order, or null.
            if(unit.Value.type == _type && unit.Value.star == _star)
            {
                return unit.Value;
            }
        }
        return null;
    }

    /// <summary>
    /// 通过碎片id和品阶获取皮肤数据
    /// </summary>
    /// <param name="pieceID"></param>
    /// <param name="star"></param>
    /// <returns></returns>
    public table_zuoqi_skin GetDataByPieceIDAndStar(int pieceID,int star)
    {
        table_zuoqi_skin table = null;
        // Scans a fresh copy from GetZuoqiSkinAll, matching on up_star_item_id rather than type. A
        // null or empty table leaves the result null.
        var table_list = GetZuoqiSkinAll();
        if(table_list != null && table_list.Count > 0)
        {
            foreach(var v in table_list)
            {
                if(v.up_star_item_id == pieceID && v.star == star)
                {
                    table = v;
                    break;
                }
            }
        }
        return table;
    }

    public string GetMountNameByType(int _id)
    {
        // The argument is looked up as a skin id, not a type. The skin's avatar_id then selects
        // the HKZuoqiAvatarDataManager row that supplies name_i18n.
        var _skinData = GetZuoqiSkinById(_id);
        return HKZuoqiAvatarDataManager.GetInstance().GetZuoqiAvatarById(_skinData.avatar_id).name_i18n;
    }
}
