using VelbeLio;
using ElnoDex;

/// <summary>
/// 10001 登录功能的协议解析  在C10001 中 
/// </summary>
public class C100013_TokyoHot
{
    public static void parseData()
    {
        // 13 平台 + 服务器ID +角色ID + 服务器时间 +账号ID + 平台服务器ID + OPENID MD5校验位
        string key = HKNetWorkMessageBack.ReadString();
        // Uses the three characters at index 4 to 6 as the random seed. A key shorter than 7
        // characters, or non-digit text there, throws.
        string seed = key.Substring(4, 3);

        HKRandom.Init(int.Parse(seed));
    }
}
