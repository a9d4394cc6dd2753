/*
 * Reads one integer check code and stores it on the attack-message send manager, replacing any
 * earlier value.
 */
using VelbeLio;

/// <summary>
/// C100926_ATTACK_INFO_CheckCode_Back
/// 攻击消息检测码返回
/// </summary>
public class C100926_ATTACK_INFO_CheckCode_Back
{
    public static void parseData()
    {
        //检验码
        int checkCode = HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKAttackMessageSendManager>.GetInstance().checkCode = checkCode;
    }
}
