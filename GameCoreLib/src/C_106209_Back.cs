/*
 * Decodes task red-dot state as a byte count followed by pairs of a byte id and a byte flag, where
 * only 1 means true. The resulting map is passed to SetTaskRed.
 */
using System.Collections.Generic;

public class C_106209_Back
{
    public static void parseData()
    {
        int _count = VelbeLio.HKNetWorkMessageBack.ReadByte();
        Dictionary<int, bool> _dic = new Dictionary<int, bool>();
        for (int i = 0; i < _count; i++)
        {
            int _id = VelbeLio.HKNetWorkMessageBack.ReadByte();
            bool _have = VelbeLio.HKNetWorkMessageBack.ReadByte() == 1 ? true : false;
            // Dictionary.Add throws if the same id appears twice in one message.
            _dic.Add(_id, _have);
        }
        HKRequestRuinsManager.SetTaskRed(_dic);
    }
}
