/*
 * Decodes the ruins reward log. It reads a short entry count, then for each entry a time string, a
 * player name, a type byte, an optional boss byte, a type name, gold, and a byte-counted list of
 * item id and count pairs. The finished list goes to RewardLogBack.
 */
using System.Collections.Generic;

public class C_106204_Back
{
    public static void parseData()
    {
        List<HKUIRuinsRewardModel> _modelList = new List<HKUIRuinsRewardModel>();
        int _count = VelbeLio.HKNetWorkMessageBack.ReadShort();
        for(int i = 0; i < _count; i++)
        {
            HKUIRuinsRewardModel _model = new HKUIRuinsRewardModel();
            // The id is the entry's position in this message, for example 0 for the first entry,
            // not a value sent by the server.
            _model.id = i;
            _model.timeStr = VelbeLio.HKNetWorkMessageBack.ReadString();
            _model.playerName = VelbeLio.HKNetWorkMessageBack.ReadString();
            _model.type = VelbeLio.HKNetWorkMessageBack.ReadByte();
            // The boss byte is present only for type 1. Reading it for other types would shift
            // every later field of this entry and all following entries.
            if(_model.type == 1)
            {
                _model.isBoss = VelbeLio.HKNetWorkMessageBack.ReadByte() == 1;
            }
            _model.typeName = VelbeLio.HKNetWorkMessageBack.ReadString();
            _model.goldNum = VelbeLio.HKNetWorkMessageBack.ReadInt();
            int _outCount = VelbeLio.HKNetWorkMessageBack.ReadByte();
            for(int j = 0; j < _outCount; j++)
            {
                int _id = VelbeLio.HKNetWorkMessageBack.ReadInt();
                int _num = VelbeLio.HKNetWorkMessageBack.ReadInt();
                // Repeated item ids within one entry are merged by summing. For example, the pairs
                // (5,2) and (5,3) give rewards[5] = 5.
                if(!_model.rewards.ContainsKey(_id))
                {
                    _model.rewards.Add(_id, _num);
                }
                else
                {
                    _model.rewards[_id] += _num;
                }
            }
            _modelList.Add(_model);
        }
        HKRequestRuinsManager.RewardLogBack(_modelList);
    }
}
