/*
 * Decodes the ruins main screen: remaining milliseconds, per-scene fight mode and guild count, the
 * online count and the guide scene id. It passes all of them to SetMainInfo.
 */
using System.Collections.Generic;
using static HKRuinsDefine;

public class C_106206_Back
{
    public static void parseData()
    {
        int _surplusTimeMS = VelbeLio.HKNetWorkMessageBack.ReadInt();
        Dictionary<int, HKUIRuinsItemModel> _modelDic = new Dictionary<int, HKUIRuinsItemModel>();
        // Scene ids are fixed at 4 through 7. The wire carries all four fight-mode bytes first and
        // then all four guild-count shorts, so two passes run over the same range.
        int _start = 4;
        int _end = 8;
        for (int i = _start; i < _end; i++)
        {
            HKUIRuinsItemModel _model = new HKUIRuinsItemModel();
            _model.sceneId = i;
            _model.fightType = (RuinsFightMode)VelbeLio.HKNetWorkMessageBack.ReadByte();
            _modelDic.Add(_model.sceneId, _model);
        }
        for (int i = _start; i < _end; i++)
        {
            // Every key here exists because the first loop added the same range.
            _modelDic[i].guildNum = VelbeLio.HKNetWorkMessageBack.ReadShort();
        }
        int _onlineNum = VelbeLio.HKNetWorkMessageBack.ReadInt();
        int _guideSceneId = VelbeLio.HKNetWorkMessageBack.ReadInt();
        
        HKRequestRuinsManager.SetMainInfo(_surplusTimeMS, _modelDic, _onlineNum, _guideSceneId);
    }
}
