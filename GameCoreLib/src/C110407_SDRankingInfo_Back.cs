using VelbeLio;

/// <summary>
/// 盛典活动 - 节日冲榜的前几名(RequestSDRankingInfo的回复)
/// -----------协议内容--------------
/// 1	Byte	个数
/// 每个：Byte 名次，String 玩家名
/// The code names no field order: they are read in the order of rankDic's key and value (a guess).
/// </summary>
public class C110407_SDRankingInfo_Back
{
    public static void parseData()
    {
        HKGrandEventManager _manager = HKSingletonInst<HKGrandEventManager>.GetInstance();
        _manager.rankDic.Clear();
        byte _count = HKNetWorkMessageBack.ReadByte();
        for (int i = 0; i < _count; i++)
        {
            int _rank = HKNetWorkMessageBack.ReadByte();
            _manager.rankDic[_rank] = HKNetWorkMessageBack.ReadString();
        }
        _manager.RefershRankingUI();
    }
}
