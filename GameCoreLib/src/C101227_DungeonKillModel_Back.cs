using VelbeLio;

/// <summary>
/// 消灭模型(the reply to DungeonKillModel, 101227): the model's type (byte) and id (int), as the
/// request sends them, then the gold it yields (int); read in the order of
/// HKDungeonNetData.ModelKilled's arguments (the gold's width is a guess). The model is marked
/// dead and its gold is added to what the win window shows.
/// </summary>
public class C101227_DungeonKillModel_Back
{
    public static void parseData()
    {
        int modelType = HKNetWorkMessageBack.ReadByte();
        int modelId = HKNetWorkMessageBack.ReadInt();
        int gold = HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKDungeonNetData>.GetInstance().ModelKilled(modelType, modelId, gold);
    }
}
