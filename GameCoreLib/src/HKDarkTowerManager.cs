/*
 * Holds the state the client keeps for the dark tower in play and serves two table lookups: the
 * floor reward row and a translated shop-stage title, which falls back to its own key.
 */
using System.Collections.Generic;

/// <summary>
/// 炼狱之塔(DarkTower)的数据：当前塔(nowType)、进度(nowTowerInfo)、各塔层类型的扫荡层数(SweepDic)
/// </summary>
public class HKDarkTowerManager : HKSingletonInst<HKDarkTowerManager>
{
    /// <summary>
    /// 当前进入的塔
    /// </summary>
    public HKDarkTowerDefine.TowerType nowType;

    /// <summary>
    /// 当前塔的进度
    /// </summary>
    public HKDarkTowerInfo nowTowerInfo = new HKDarkTowerInfo();

    /// <summary>
    /// 扫荡结果：塔层类型(byte) -> 扫荡过的层号
    /// </summary>
    public Dictionary<byte, List<int>> SweepDic = new Dictionary<byte, List<int>>();

    /// <summary>
    /// 某层的奖励配置(层数落在 min_floor..max_floor 之间的那一行)；塔层类型不影响层奖励表
    /// </summary>
    public table_lianyu_floor GetRewardByFloor(int _floor, HKDarkTowerDefine.DarkTowerPattern _type)
    {
        return DataBaseManager<LianyuFloorManager, table_lianyu_floor>.GetInstance().GetDataByFloorNum(_floor);
    }

    /// <summary>
    /// 商店第 _stage 阶的标题；文字取自多语言表的 "DarkTowerStage{阶}"(键名是猜的)
    /// </summary>
    public string GetTitleByStage(int _stage)
    {
        string _key = "DarkTowerStage" + _stage;
        // Passes the League_En language type for every stage, whatever the current language.
        string _text = DataBaseManager<HKTranslationFieldDataManager, table_translation_field>.GetInstance()
            .GetTranslationFielByType(HKApplicationDefine.LeaguageType.League_En, _key, false);
        // When the lookup gives null, the key itself shows, so stage 3 reads "DarkTowerStage3".
        return _text ?? _key;
    }
}
