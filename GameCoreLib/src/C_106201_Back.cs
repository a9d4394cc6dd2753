/*
 * Decodes a ruins rank list. It reads a rank-type byte and a count byte, then for each entry a
 * rank byte, an int id, a name string, a progress int and a job byte. Each read advances the
 * shared reader, so this order must match the wire. Every model is stamped with the list's rank
 * type before the list goes to RankListBack.
 */
using System.Collections.Generic;

public class C_106201_Back
{
    public static void parseData()
    {
        int _rankType = VelbeLio.HKNetWorkMessageBack.ReadByte();
        int _count = VelbeLio.HKNetWorkMessageBack.ReadByte();
        List<HKUIRuinsRankItemModel> _list = new List<HKUIRuinsRankItemModel>();
        for (int i = 0; i < _count; i++)
        {
            HKUIRuinsRankItemModel _model = new HKUIRuinsRankItemModel();
            _model.type = _rankType;
            _model.rankNum = VelbeLio.HKNetWorkMessageBack.ReadByte();
            _model.id = VelbeLio.HKNetWorkMessageBack.ReadInt();
            _model.playerName = VelbeLio.HKNetWorkMessageBack.ReadString();
            _model.progressNum = VelbeLio.HKNetWorkMessageBack.ReadInt();
            _model.job = VelbeLio.HKNetWorkMessageBack.ReadByte();
            _list.Add(_model);
        }
        HKRequestRuinsManager.RankListBack(_rankType, _list);
    }
}
