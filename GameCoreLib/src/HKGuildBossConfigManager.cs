/*
 * Indexes the guild boss table after it loads: by row id, and by chapter. Chapters are kept in the
 * order they first appear, and each chapter's rows are sorted by level_id. Lookups by id, by
 * chapter and level, and for the last level read these indexes. The paging methods split the
 * chapter order into pages, and each page entry is that chapter's first level.
 */
using System.Collections.Generic;

/// <summary>
/// 公会Boss的章节与关卡
/// </summary>
[DataManager("guild_boss_config")]
public class HKGuildBossConfigManager : DataBaseManager<HKGuildBossConfigManager, table_guild_boss_config>
{
    /// <summary>
    /// Maps row id to row; a later row with the same id replaces an earlier one.
    /// </summary>
    private Dictionary<int, table_guild_boss_config> idDic = new Dictionary<int, table_guild_boss_config>();
    // Chapter ids in table order, and each chapter's levels sorted by level_id.
    private List<int> chapterIds = new List<int>();
    private Dictionary<int, List<table_guild_boss_config>> chapterDic = new Dictionary<int, List<table_guild_boss_config>>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < rawDatas.Count; i++)
        {
            var sd = rawDatas[i];
            idDic[sd.id] = sd;
            List<table_guild_boss_config> levels;
            if (!chapterDic.TryGetValue(sd.chapter_id, out levels))
            {
                levels = new List<table_guild_boss_config>();
                chapterDic.Add(sd.chapter_id, levels);
                // A chapter id is added only when its list is first created, so each chapter
                // appears once, in table order.
                chapterIds.Add(sd.chapter_id);
            }
            levels.Add(sd);
        }
        foreach (var levels in chapterDic.Values)
        {
            // Sorting after all rows are added puts the lowest level at index 0 and the highest at
            // the last index, which GetMaxLevelByChapter and GetListForPageNum rely on.
            levels.Sort((a, b) => a.level_id.CompareTo(b.level_id));
        }
    }

    /// <summary>
    /// 按id取一关，没有返回null
    /// </summary>
    public table_guild_boss_config GetData(int _id)
    {
        table_guild_boss_config data;
        idDic.TryGetValue(_id, out data);
        return data;
    }

    /// <summary>
    /// 按章节和关卡序号取一关，没有返回null
    /// </summary>
    public table_guild_boss_config GetDataById(int _chapterId, int _levelId)
    {
        var levels = GetLevelsByChapter(_chapterId);
        // Scans the chapter's sorted list and returns the first match.
        for (int i = 0; i < levels.Count; i++)
        {
            if (levels[i].level_id == _levelId)
            {
                return levels[i];
            }
        }
        return null;
    }

    /// <summary>
    /// 一章的全部关卡，按关卡序号排好；没有这章返回空表
    /// </summary>
    public List<table_guild_boss_config> GetLevelsByChapter(int _chapterId)
    {
        List<table_guild_boss_config> levels;
        if (chapterDic.TryGetValue(_chapterId, out levels))
        {
            // Returns the stored list itself, so a caller that changes it also changes the index.
            return levels;
        }
        // Returns a new empty list for an unknown chapter, so callers can loop over the result
        // without a null check.
        return new List<table_guild_boss_config>();
    }

    /// <summary>
    /// 一章的最后一关，没有这章返回null
    /// </summary>
    public table_guild_boss_config GetMaxLevelByChapter(int _chapterId)
    {
        var levels = GetLevelsByChapter(_chapterId);
        return levels.Count > 0 ? levels[levels.Count - 1] : null;
    }

    /// <summary>
    /// 每页_eachPageNum章时的页数
    /// </summary>
    public int GetMaxPageNum(int _eachPageNum)
    {
        if (_eachPageNum <= 0)
        {
            return 0;
        }
        // Rounds up the division; for example, 7 chapters at 3 per page gives (7+2)/3 = 3 pages.
        return (chapterIds.Count + _eachPageNum - 1) / _eachPageNum;
    }

    /// <summary>
    /// 第_pageNum页(从1起)的各章，每章给出它的第一关
    /// </summary>
    public List<table_guild_boss_config> GetListForPageNum(int _pageNum, int _eachPageNum)
    {
        var list = new List<table_guild_boss_config>();
        // Page 1 starts at index 0. For example, page 2 at 3 per page covers chapter indices 3 to
        // 5, stopping early at the chapter count.
        int start = (_pageNum - 1) * _eachPageNum;
        for (int i = start; i < start + _eachPageNum && i < chapterIds.Count; i++)
        {
            // Skips negative indices, so page 0 or below returns fewer entries or none instead of
            // throwing.
            if (i >= 0)
            {
                // Every listed chapter has at least one level, because a chapter's list is created
                // only when a row is added to it.
                list.Add(chapterDic[chapterIds[i]][0]);
            }
        }
        return list;
    }
}
