/*
 * Guild temple flow. The two request methods send parameterless messages 109808 and 109809. The
 * two parser classes read the replies and pass them to the HKRequestGuildManager setters, which
 * update the temple window, the guild main window's red mark and the stored receive type. The
 * receive type is written to HKGuildNetData before any scene check, so it is kept even when no UI
 * is refreshed.
 */
using VelbeLio;
using UnityEngine;

public class C_109808_Guild
{
	public static void parseData()
	{
		int guildId = HKNetWorkMessageBack.ReadInt();
		HKPlayerAvatarVo playerAvtarVo = null;
		// The avatar block follows only when guildId is nonzero. For 0, no more bytes are read and
		// null is passed on.
		if (guildId != 0)
		{
			playerAvtarVo = HKPlayerAvatarCommand.parseSingleInfo();
		}
		HKRequestGuildManager.SetGuildTempleWin(guildId, playerAvtarVo);
	}
}
public class C_109810_Guild
{
	public static void parseData()
	{
		byte receiveType = HKNetWorkMessageBack.ReadByte();
		// The two flags read in opposite senses: receiveBack is true when the byte is 0, and
		// guildManagerReceived is true when the byte is 1.
		bool receiveBack = HKNetWorkMessageBack.ReadByte() == 0;
		bool guildManagerReceived = HKNetWorkMessageBack.ReadByte() == 1;
		HKRequestGuildManager.SetGuildTempleCanReceive(receiveType, receiveBack, guildManagerReceived);
	}
}
public class HKRequestGuildManager
{
	public static void RequestGuildTempleWin()
	{
		HKRequestManager.getInstance().SendParams(109808, new object[0]);
	}

	public static void RequestGuildTempleReward()
	{
		HKRequestManager.getInstance().SendParams(109809, new object[0]);
	}

	public static void SetGuildTempleWin(int _guildId, HKPlayerAvatarVo _playerAvtarVo)
	{
		HKUIGuildTempleWindow window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIGuildTempleWindow>(HKUIDefine.WindowType.GuildTempleWindow, false);
		if (null != window)
		{
			window.SetData(_guildId, _playerAvtarVo);
		}
	}

	public static void SetGuildTempleCanReceive(int _receiveType, bool _receiveBack, bool _guildManagerReceived)
	{
		HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().guildTempleReceiveType = _receiveType;
		// Red-mark checks and window updates happen only in the main city; in any other scene only
		// the stored receive type changes.
		if (CommonTools.IsInMainCity())
		{
			HKSingletonMonoBehaviour<HKGuildRedManager>.GetInstance().CheckGuild();
			if (HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.GuildMainWindow))
			{
				HKUIGuildMainWindow window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIGuildMainWindow>(HKUIDefine.WindowType.GuildMainWindow, false);
				if (null != window)
				{
					window.ChangeItemRed(HKModuleDefine.moduleType.GuildTemple);
				}
			}
			HKUIGuildTempleWindow window2 = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIGuildTempleWindow>(HKUIDefine.WindowType.GuildTempleWindow, false);
			if (null != window2)
			{
				window2.SetReceiveType();
				// The success popup needs both a true receive-back flag and receive type 2.
				// SetReceiveType runs whenever the window exists.
				if (_receiveBack && _receiveType == 2)
				{
					window2.ShowReceiveSuccess(_guildManagerReceived);
				}
			}
		}
	}
}
