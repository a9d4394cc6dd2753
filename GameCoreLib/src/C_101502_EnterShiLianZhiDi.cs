/*
 * Handles the enter reply by reading the mode id, stage id and spawn point, then resetting the
 * stage play data. It stores the stage and spawn point on the trial manager and starts loading the
 * trial scene.
 */
using VelbeLio;
using UnityEngine;

public class C_101502_EnterShiLianZhiDi
{
    public static void parseData()
    {
        var modelId = HKNetWorkMessageBack.ReadByte();
        var guanQiaId = HKNetWorkMessageBack.ReadShort();
        var birthPos = Vector3.zero;
        birthPos.x = HKNetWorkMessageBack.ReadFloat();
        // Only x and z are read from the message, so the spawn height is always fixed at 0.2.
        birthPos.y = 0.2f;
        birthPos.z = HKNetWorkMessageBack.ReadFloat();

        HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().shilianModelId = modelId;
        // A new data object replaces the previous one, and the Clear calls and zeroing below run
        // on that new object.
        HKGuanQiaPlay.Instance.data = new GuanQiaPlayData();
        GuanQiaPlayData gameData = HKGuanQiaPlay.Instance.data;
        gameData.PickUpDraops.Clear();
        gameData.PassTime = 0;
        gameData.guanQiaId = guanQiaId;
        gameData.MonsterDrops.Clear();
        gameData.EliteDrops.Clear();
        // C_101505 compares the play data's stage id against this value and drops monster packets
        // when they differ, so both must be set together.
        HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().guanQiaId = gameData.guanQiaId;
        HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().heroBirthPostion = birthPos;
        HKSingletonMonoBehaviour<HKLoadSceneManager>.GetInstance().LoadSceneAsyncByName("HKScene_ShiLianZhiDi");
    }
}
