/// <summary>
/// Holds one allotment record and formats it as a colored line, with the color chosen by isMySelf.
/// </summary>
public class HKUIGuildBossAllotRecordModel
{
    public bool isMySelf;
    public string name;
    public int rewardItemNum;
    public int rewardItemId;

    public string GetStr()
    {
        return string.Format("[878A91FF][{0}]{1}[-] Guild Dungeon Get {2}X{3}",
            isMySelf ? "3a743c" : "ffffff", name, rewardItemNum, CommonTools.GetItemColorName(rewardItemId));
    }
}
