/// <summary>
/// Plain data for one ranking row, read by HKUIRuinsRankItem.InitWityItem.
/// </summary>
public class HKUIRuinsRankItemModel
{
    public int type;
    public int id;
    public int job;
    public int rankNum;
    public string playerName;
    public int progressNum;
}
