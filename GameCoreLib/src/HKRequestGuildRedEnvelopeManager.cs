/*
 * Parsers for guild red-envelope messages. They keep the red-envelope store in HKGuildNetData in
 * step with the server and announce each change through CatLib's global event component. The init
 * reply replaces the whole set, keyed by id. The open, new, state-change and delete replies each
 * change the store first and then raise the matching global event, so listeners read data that is
 * already updated. Counts are read as a single byte, which limits one message to 0 to 255 entries.
 */
using System.Collections.Generic;
using ElnoDex;
using VelbeLio;
using UnityEngine;

public class C_104901_GuildRedEnvelope_Init : MonoBehaviour
{
	public static void parseData()
	{
		HKGuildRedEnvelopeVo hKGuildRedEnvelopeVo = null;
		Dictionary<int, HKGuildRedEnvelopeVo> dictionary = new Dictionary<int, HKGuildRedEnvelopeVo>();
		int count = HKNetWorkMessageBack.ReadByte();
		for (int i = 0; i < count; i++)
		{
			hKGuildRedEnvelopeVo = new HKGuildRedEnvelopeVo();
			hKGuildRedEnvelopeVo.id = HKNetWorkMessageBack.ReadInt();
			hKGuildRedEnvelopeVo.model_id = HKNetWorkMessageBack.ReadShort();
			hKGuildRedEnvelopeVo.player_name = HKNetWorkMessageBack.ReadString();
			hKGuildRedEnvelopeVo.diamond = HKNetWorkMessageBack.ReadInt();
			hKGuildRedEnvelopeVo.state = (HKCustomDefine.公会红包状态)HKNetWorkMessageBack.ReadByte();
			// Dictionary.Add throws on a duplicate id, which ends parsing before
			// SetRedEnvelopeData runs. The store then keeps its previous contents.
			dictionary.Add(hKGuildRedEnvelopeVo.id, hKGuildRedEnvelopeVo);
		}
		HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().SetRedEnvelopeData(dictionary);
	}
}
public class C_104903_GuildRedEnvelope_Open_Back
{
	public static void parseData()
	{
		int id = HKNetWorkMessageBack.ReadInt();
		int diamond = HKNetWorkMessageBack.ReadInt();
		HKGuildRedEnvelopeVo redEnvelopeById = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().GetRedEnvelopeById(id);
		// The cached object is changed in place, so by the time the event fires with the id, the
		// new diamond amount is already visible through the store.
		redEnvelopeById.diamond = diamond;
		CatLib.App.Make<IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Global_Guild_Red_Envelope_Open_Back_Event, id);
	}
}
public class C_104905_GuildRedEnvelope_New_Back
{
	public static void parseData()
	{
		// A new-envelope message carries only id, model_id and player_name, so diamond and state
		// keep the defaults of HKGuildRedEnvelopeVo. The steps run in order: store it, raise the
		// add event with the object, then OpenSimpleRedEnvelope by id.
		HKGuildRedEnvelopeVo hKGuildRedEnvelopeVo = new HKGuildRedEnvelopeVo();
		hKGuildRedEnvelopeVo.id = HKNetWorkMessageBack.ReadInt();
		hKGuildRedEnvelopeVo.model_id = HKNetWorkMessageBack.ReadShort();
		hKGuildRedEnvelopeVo.player_name = HKNetWorkMessageBack.ReadString();
		HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().AddRedEnvelope(hKGuildRedEnvelopeVo);
		CatLib.App.Make<IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Global_Guild_Red_Envelope_Add_Back_Event, hKGuildRedEnvelopeVo);
		HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().OpenSimpleRedEnvelope(hKGuildRedEnvelopeVo.id);
	}
}
public class C_104907_GuildRedEnvelope_State_Change_Back
{
	public static void parseData()
	{
		int id = HKNetWorkMessageBack.ReadInt();
		// The new state is always 2. The message carries only the id, not a state value.
		HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().RedEnvelopeStateChange(id, 2);
		CatLib.App.Make<IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Global_Guild_Red_Envelope_State_Change_Back_Event, id);
	}
}
public class C_104908_GuildRedEnvelope_Delete_Back
{
	public static void parseData()
	{
		int id = 0;
		List<int> list = new List<int>();
		// Each id is removed as soon as it is read, and the event is raised once afterwards with
		// all the ids. With a count of 0 the event still fires, with an empty list.
		int count = HKNetWorkMessageBack.ReadByte();
		for (int i = 0; i < count; i++)
		{
			id = HKNetWorkMessageBack.ReadInt();
			list.Add(id);
			HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().RemoveRedEnvelopeById(id);
		}
		CatLib.App.Make<IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Global_Guild_Red_Envelope_Remove_Back_Event, list);
	}
}
