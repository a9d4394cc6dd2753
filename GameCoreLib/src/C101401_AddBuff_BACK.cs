/*
 * Applies a server notice that adds one buff to a sprite. Fields arrive in a fixed order: sprite
 * type, sprite id, buff id, level, a duration only for some buffs, then a parameter string. The
 * buff row is looked up before the duration is read, and an unknown id/level returns with the
 * remaining fields unread.
 */
using VelbeLio;
using UnityEngine;

/// <summary>
/// C101401_AddBuff_BACK
/// 服务器通知添加buff
/// </summary>
public class C101401_AddBuff_BACK
{
    public static void parseData()
    {
        //添加buff的精灵
        var spriteType = (HKSpriteDefine.ServerSpriteType)VelbeLio.HKNetWorkMessageBack.ReadByte();
        //添加buff的精灵id
        int spriteId = VelbeLio.HKNetWorkMessageBack.ReadInt();
        //buff Id
        int buffId = VelbeLio.HKNetWorkMessageBack.ReadInt();
        //buff 等级
        byte buffLevel = VelbeLio.HKNetWorkMessageBack.ReadByte();
        
        table_buff buffData = DataBaseManager<HKBuffDataManager, table_buff>.GetInstance().GetBuffDataById(buffId, buffLevel);
        if (buffData == null)
        {
            HKDebug.LogBlue("服务器返回的 id=" + buffId + " level="+ buffLevel + "不存在");
            return;
        }
        //此buff持续时间 开始和结束时间的差值，毫秒
        int runtime = 0;
        // The duration field is present only when the row's time_type is 3; otherwise runtime
        // stays 0 and the next read is the parameter string.
        if (buffData.time_type == 3)
        {
            runtime = VelbeLio.HKNetWorkMessageBack.ReadInt();
        }

        // The tip is shown only when the buff targets the local hero.
        if(spriteId == HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.id)
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(buffData.name_i18n, 0);
        HKDebug.Log(string.Format("101401服务器返回，spriteId：{0}添加的buffid:{1},bufflevel:{2}，持续时间：{3}", spriteId, buffId, buffLevel, runtime), "g");
        string parmams = VelbeLio.HKNetWorkMessageBack.ReadString();
        // A null or empty string leaves buffData.parmams as it was.
        if (!string.IsNullOrEmpty(parmams))
        {
            buffData.parmams = parmams;
        }

        HKSingletonMonoBehaviour<HKBuffServerDataManager>.GetInstance().AddHeroBuff(spriteType, spriteId, buffData, runtime);
        
        
    }
}
