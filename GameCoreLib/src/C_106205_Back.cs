/// <summary>
/// Decodes the box and boss timer state: boss flag, active flag, remaining time as a short, attack
/// type, revive milliseconds and a name. The name is always read but becomes null unless the boss
/// flag is 1. Everything except the boss flag goes to SetBoxAndBossTimeBack.
/// </summary>
public class C_106205_Back
{
    public static void parseData()
    {
        int _isBoss = VelbeLio.HKNetWorkMessageBack.ReadByte();
        int _isActive = VelbeLio.HKNetWorkMessageBack.ReadByte();
        int _surplusTime = VelbeLio.HKNetWorkMessageBack.ReadShort();
        int _attackType = VelbeLio.HKNetWorkMessageBack.ReadByte();
        int _reviveSurplusMs = VelbeLio.HKNetWorkMessageBack.ReadInt();
        string _bossName = VelbeLio.HKNetWorkMessageBack.ReadString();
        if(_isBoss != 1)
        {
            _bossName = null;
        }
        HKRequestRuinsManager.SetBoxAndBossTimeBack(_isActive, _surplusTime, _attackType, _reviveSurplusMs, _bossName);
    }
}
