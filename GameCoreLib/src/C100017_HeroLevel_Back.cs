using CatLib;
using ElnoDex;
using VelbeLio;

/// <summary>
/// 主角等级经验: the hero's level and experience after a gain. The hero info bar redraws them
/// (CurrExpChange, LevelChange); the level is the server's, lower too; a rise keeps the old level
/// (last_level) and shows the level-up popup (PlayerLevelUpgrade), which reads both, and the menu
/// buttons of the modules it opens. The command id
/// is a guess (no file names a reply that changes the hero's level: one after the hero and scene
/// requests 100012-100016); so is the field order, that of HKSpriteData's fields: level, curr_exp,
/// next_level_exp (ints).
/// </summary>
public class C100017_HeroLevel_Back
{
    public static void parseData()
    {
        HKSpriteData _data = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data;
        int _level = HKNetWorkMessageBack.ReadInt();
        _data.curr_exp = HKNetWorkMessageBack.ReadInt();
        _data.next_level_exp = HKNetWorkMessageBack.ReadInt();
        App.Make<IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.CurrExpChange, null);
        if (_level != _data.level)
        {
            bool _rise = _level > _data.level;
            _data.last_level = _data.level;
            _data.level = _level;
            App.Make<IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.LevelChange, null);
            if (_rise)
            {
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.PlayerLevelUpgrade);
                HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().OpenModulesByLevel(_data.last_level, _level);
            }
        }
    }
}
