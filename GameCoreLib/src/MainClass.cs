/*
 * Static packet handlers each read their fields in wire order from the shared HKNetWorkMessageBack
 * stream and pass the results on to a team, VIP or vault manager. The team handlers build
 * HKUITeamInfoPlayerModel objects and hand them to HKRequestTeamManager. The VIP handlers update
 * the three byte lists on the HKUIVIPManager singleton, then refresh the UI and the city red
 * point. The vault handler copies three counters into HKVaultManager and then refreshes it. Every
 * Read call advances the same stream, so the order and width of the reads must match the message
 * layout exactly.
 */
using System.Collections.Generic;
using VelbeLio;

public class C_107808_TeamSpanningServer
{
	/// <summary>
	/// Reads the team id, the captain id and a byte member count, then that many member records. It
	/// then adds the local hero before reporting the join with an empty
	/// HKUITeamTargetModelBattleOfAbyss target.
	/// </summary>
	static public void parseData()
    {
	    HKUITeamTargetModel _team = new HKUITeamTargetModelBattleOfAbyss();
	    var _id = HKNetWorkMessageBack.ReadInt();
	    var _memberCaptainId = HKNetWorkMessageBack.ReadInt();
	    var _memberSum = HKNetWorkMessageBack.ReadByte();

	    var _players = new List<HKUITeamInfoPlayerModel>();

	    // _memberSum is a byte, so at most 255 members arrive. A count of zero gives a list that
	    // holds only the local hero.
	    for (int i = 0; i < _memberSum; i++)
	    {
	        var _d = new HKUITeamInfoPlayerModel();
	        _d.serverId = HKNetWorkMessageBack.ReadInt();
            _d.playerAvtarVo = HKPlayerAvatarCommand.parseSingleInfo();
            // The leader is found by matching each parsed avatar id to the captain id. With
            // captain 42, only the member whose avatar id is 42 is flagged. If no id matches,
            // nobody in the list is leader.
            _d.isLeader = _d.playerAvtarVo.id == _memberCaptainId;
            _players.Add(_d);
        }


	    // The local player is not among the wire records. It is built from account data and the
	    // hero sprite and is always placed last, as a non-leader.
	    var _d1 = new HKUITeamInfoPlayerModel();
	    _d1.serverId = HKSingletonMonoBehaviour<HKAccountData>.GetInstance().ServerPhysicsId;
	    _d1.playerAvtarVo =
	        HKPlayerAvatarCommand.GetPlayerAvatarVoByHKPlayerl(
	            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero);
	    _d1.isLeader = false;
	    _players.Add(_d1);

		HKRequestTeamManager.TeamJoinBack(_team,_players);
	}
}

public class C_107809_TeamSpanningServer
{

	/// <summary>
	/// The opt byte picks the layout. 1 is a joining player: a server id, then an avatar block. 0
	/// is an exit: four ints, then a byte. Any other value reads nothing more and notifies nothing.
	/// </summary>
	static public void parseData()
    {
        var _optType = HKNetWorkMessageBack.ReadByte();
        if (_optType == 1)
	    {
	        var _d = new HKUITeamInfoPlayerModel();
	        _d.serverId = HKNetWorkMessageBack.ReadInt();
	        _d.playerAvtarVo = HKPlayerAvatarCommand.parseSingleInfo();
	        _d.isLeader = false;
		    HKRequestTeamManager.TeamJoinOtherPlayerBack(_d);
	    }
	    else if (_optType == 0)
	    {
	        var _s = HKNetWorkMessageBack.ReadInt();
	        var _u = HKNetWorkMessageBack.ReadInt();
	        var _ct = HKNetWorkMessageBack.ReadInt();
	        var _id = HKNetWorkMessageBack.ReadInt();
	        var _mType = HKNetWorkMessageBack.ReadByte();
		    // The argument order differs from the read order: _mType goes third, ahead of _ct and
		    // _id.
		    HKRequestTeamManager.TeamSpanningServerExit(_s,_u,_mType,_ct,_id);
	    }
	}
}

public class C_107810_TeamSpanningServer
{

	static public void parseData()
	{
	    var _type = HKNetWorkMessageBack.ReadByte();
        HKRequestTeamManager.TeamSpanningServerTeamType(_type);
	}
}

public class C_107811_TeamSpanningServer
{

	static public void parseData()
	{
	    var _roomName = HKNetWorkMessageBack.ReadString();
	    var _teamId = HKNetWorkMessageBack.ReadInt();
	    var _difficultyLevel = HKNetWorkMessageBack.ReadInt();
        HKRequestTeamManager.TeamSpanningServerRoomIdBack(_roomName, _teamId, _difficultyLevel);
	}
}

public class C_107813_TeamSpanningServer
{

	/// <summary>
	/// Match-success records carry only name, occupation and power. serverId and isLeader are not
	/// set here.
	/// </summary>
	static public void parseData()
	{
        var _playerSum = HKNetWorkMessageBack.ReadByte();
	    var _players = new List<HKUITeamInfoPlayerModel>();
	    for (int i = 0; i < _playerSum; i++)
	    {
	        var _name = HKNetWorkMessageBack.ReadString();
	        var _occupationid = HKNetWorkMessageBack.ReadByte();
	        var _power = HKNetWorkMessageBack.ReadLong();
            var _d = new HKUITeamInfoPlayerModel();
	        // A fresh avatar object is filled field by field, because this record layout is not
	        // the one parseSingleInfo reads.
	        _d.playerAvtarVo = new HKPlayerAvatarVo();
            _d.playerAvtarVo.occ_id = _occupationid;
	        _d.playerAvtarVo.name_i18n = _name;
	        _d.playerAvtarVo.power = _power;
	        _players.Add(_d);
	    }

        HKRequestTeamManager.TeamSpanningServerMatchSuccessBack(_players);
	}
}

public class C_107814_TeamSpanningServer
{

	static public void parseData()
	{
	    var _id = HKNetWorkMessageBack.ReadInt();
        HKRequestTeamManager.TeamSpanningServerChangeHeroId(_id);
	}
}

public class C_107816_TeamSpanningServer
{

	static public void parseData()
	{
        HKRequestTeamManager.TeamSpanningServerReturnCity();
	}
}

public class C104101_ViewViewBack
{

	static public void parseData()
	{
		var packageId =HKNetWorkMessageBack.ReadByte();
	    // Both branches add packageId only when it is absent. The Count check only skips Contains
	    // on an empty list, so this handler never adds a duplicate.
	    if (HKSingletonMonoBehaviour<HKUIVIPManager>.GetInstance().hasBuySuperPack.Count > 0)
	    {
	        if (!HKSingletonMonoBehaviour<HKUIVIPManager>.GetInstance().hasBuySuperPack.Contains(packageId))
	            HKSingletonMonoBehaviour<HKUIVIPManager>.GetInstance().hasBuySuperPack.Add(packageId);
	    }
	    else
	    {
	        HKSingletonMonoBehaviour<HKUIVIPManager>.GetInstance().hasBuySuperPack.Add(packageId);
	    }
	    // The UI refresh runs after the list update so the panel sees the new id. The red point
	    // check then uses the updated state.
	    HKSingletonMonoBehaviour<HKUIVIPManager>.GetInstance().RefershSuperPackageUI();
	    HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().CheckVipRedPoint();
	}
}

public class C104102_BuyVipItem
{

	static public void parseData()
	{
		var vipLevel = HKNetWorkMessageBack.ReadByte();
        // Uses the same add-if-absent pattern as the super pack handler, keyed by the VIP level
        // byte and stored in the day reward list.
        if (HKSingletonMonoBehaviour<HKUIVIPManager>.GetInstance().hasReceiveDayReward.Count > 0)
        {
            if (!HKSingletonMonoBehaviour<HKUIVIPManager>.GetInstance().hasReceiveDayReward.Contains(vipLevel))
                HKSingletonMonoBehaviour<HKUIVIPManager>.GetInstance().hasReceiveDayReward.Add(vipLevel);
        }
        else
        {
            HKSingletonMonoBehaviour<HKUIVIPManager>.GetInstance().hasReceiveDayReward.Add(vipLevel);
        }
        HKSingletonMonoBehaviour<HKUIVIPManager>.GetInstance().RefershSuperPrivilege();
        HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().CheckVipRedPoint();
    }
}

public class C104103_ReceiveVipGift
{

	static public void parseData()
	{
		var dayCount = HKNetWorkMessageBack.ReadByte();
        // Uses the same add-if-absent pattern, keyed by the day count byte and stored in the
        // weekly pack list.
        if (HKSingletonMonoBehaviour<HKUIVIPManager>.GetInstance().hasBuyWeekPack.Count > 0)
	    {
	        if (!HKSingletonMonoBehaviour<HKUIVIPManager>.GetInstance().hasBuyWeekPack.Contains(dayCount))
	            HKSingletonMonoBehaviour<HKUIVIPManager>.GetInstance().hasBuyWeekPack.Add(dayCount);
	    }
	    else
	    {
	        HKSingletonMonoBehaviour<HKUIVIPManager>.GetInstance().hasBuyWeekPack.Add(dayCount);
	    }
        HKSingletonMonoBehaviour<HKUIVIPManager>.GetInstance().RefershWeakPackageUI();
        HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().CheckVipRedPoint();
    }
}

public class C104104_VIPInfo
{

	/// <summary>
	/// A full resync. The leading int must be read so the three strings after it line up. Each
	/// string is then parsed by AnalyticData into the list that replaces the matching field.
	/// </summary>
	static public void parseData()
	{
		var vipExperience = HKNetWorkMessageBack.ReadInt();
	    var m_formerly_received = HKNetWorkMessageBack.ReadString();
	    var m_received = HKNetWorkMessageBack.ReadString();
	    var m_clickedState = HKNetWorkMessageBack.ReadString();
	    HKSingletonMonoBehaviour<HKUIVIPManager>.GetInstance().hasBuySuperPack.Clear();
	    HKSingletonMonoBehaviour<HKUIVIPManager>.GetInstance().hasBuySuperPack =
	        HKSingletonMonoBehaviour<HKUIVIPManager>.GetInstance().AnalyticData(m_formerly_received);
	    HKSingletonMonoBehaviour<HKUIVIPManager>.GetInstance().hasReceiveDayReward.Clear();
	    HKSingletonMonoBehaviour<HKUIVIPManager>.GetInstance().hasReceiveDayReward =
	        HKSingletonMonoBehaviour<HKUIVIPManager>.GetInstance().AnalyticData(m_received);
	    HKSingletonMonoBehaviour<HKUIVIPManager>.GetInstance().hasBuyWeekPack.Clear();
	    HKSingletonMonoBehaviour<HKUIVIPManager>.GetInstance().hasBuyWeekPack =
	        HKSingletonMonoBehaviour<HKUIVIPManager>.GetInstance().AnalyticData(m_clickedState);
        // Unlike the incremental handlers, this one calls no package or privilege UI refresh, only
        // the red point check.
        HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().CheckVipRedPoint();
    }
}

public class C104105_OtherPlayerVIPChange
{

	/// <summary>
	/// Sets the VIP level on the hero or on a known other player. otherPlayers is keyed by the id
	/// as a string, so _id.ToString() is used for the lookup. Unknown ids are ignored.
	/// </summary>
	static public void parseData()
	{
	    var _id = HKNetWorkMessageBack.ReadInt();
	    var _level = HKNetWorkMessageBack.ReadByte();
	    HKPlayerL target = null;

	    if(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.id == _id)
        {
            target = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
        }
        else if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().otherPlayers.ContainsKey(_id.ToString()))
        {
            target = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().otherPlayers[_id.ToString()];
        }

	    if (null != target)
	    {
            target.Data.VipLevel = _level;
            target.ui.SetVIPLevel();
        }
	}
}

public class C105901_VaultInfo
{
	static public void parseData()
	{
		// ----读取数据----
		byte freeCount= HKNetWorkMessageBack.ReadByte();
		// Each byte is stored right after it is read, in the order free count, diamond count,
		// progress index, which the stream layout requires.
		HKSingletonInst<HKVaultManager>.GetInstance().freeCount = freeCount;

		byte diamondCount= HKNetWorkMessageBack.ReadByte();
		HKSingletonInst<HKVaultManager>.GetInstance().diamondCount = diamondCount;

		byte progressIndex= HKNetWorkMessageBack.ReadByte();
		HKSingletonInst<HKVaultManager>.GetInstance().progressIndex = progressIndex;
		// The vault refresh below runs only after all three fields are set, so it sees a
		// consistent state.
		HKDebug.LogBlue("点金免费次数："+freeCount+"钻石点金剩余次数："+diamondCount+"进度索引："+progressIndex, "HKDEBUG");

        // ----刷新----
        HKSingletonInst<HKVaultManager>.GetInstance().Refersh();
	}
}
