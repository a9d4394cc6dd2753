/*
 * Handles reply 103403: reads a byte id and two ints, updates the access record for that id,
 * stores both ints on the peerage data manager, and raises an update event when the role info
 * window is open.
 */
using VelbeLio;

[System.Obsolete]
public class C_103403_JueweiUpdateTimesBack
{
	public C_103403_JueweiUpdateTimesBack ()
	{
	}

	public static void parseData ()
	{
		// Values are read in wire order: one byte, then two ints.
		byte modelId = HKNetWorkMessageBack.ReadByte ();
		int jueweiJifen = HKNetWorkMessageBack.ReadInt ();
		int jueweiBi = HKNetWorkMessageBack.ReadInt ();
		HKDebug.Log ("103403 back ==> modelId : " + modelId + ", jueweiJifen : " + jueweiJifen + ", "
			+ "jueweiBi : " + jueweiBi, "g", "HKDEBUG");
		DataBaseManager<HKJueweiJifenAccessManager, table_juewei_jifen_access_way>.GetInstance ().UpdateAccessTime (modelId, -1);
		HKSingletonMonoBehaviour<HKPeeragDataManager>.GetInstance ().JueweiJifen = jueweiJifen;
		HKSingletonMonoBehaviour<HKPeeragDataManager>.GetInstance ().JueweiBi = jueweiBi;
		if ( HKSingletonMonoBehaviour<HKUIManager>.GetInstance ().IsOpen (HKUIDefine.WindowType.RoleInfoWindow) )
		{
			HKSingletonMonoBehaviour<HKEventController>.GetInstance ().SendGlobleEvent (HKDispatcherEventDefine.EventUpdate_PeeragWay, null);
		}
	}
}
