/*
 * Applies a guild place change. The hero's own guild data changes only when the id is the hero's,
 * and an open members window updates that member's row in either case.
 */
using VelbeLio;

/// <summary>
/// 调整职位返回 (GuildPlaceChange): the member and the new place, as the request sends them.
/// </summary>
public class C102207_GuildPlaceChange_Back
{
    public static void parseData()
    {
        int _heroId = HKNetWorkMessageBack.ReadInt();
        // The place is read as one byte and widened to int.
        int _place = HKNetWorkMessageBack.ReadByte();
        // A change to another member leaves the hero's stored place as it was.
        if (_heroId == HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.id)
        {
            HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().ChangePlace(_place);
        }
        HKUIManager ui = HKSingletonMonoBehaviour<HKUIManager>.GetInstance();
        if (ui.IsOpen(HKUIDefine.WindowType.GuildDetailsWindow))
        {
            ui.GetWindow<HKUIGuildDetailsWindow>(HKUIDefine.WindowType.GuildDetailsWindow, false).OnChangeListPlaceBack(_heroId, _place);
        }
    }
}
