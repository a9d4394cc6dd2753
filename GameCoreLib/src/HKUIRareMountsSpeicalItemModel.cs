/*
 * Holds a skin id, an avatar id and a selected flag for one special-mount entry, and resolves the
 * table rows lazily. The skin row drives the avatar: reading either getter overwrites
 * zuoqiAvatarId with the skin's avatar_id, so the avatar id given to the constructor is replaced
 * on first read. ActiviateStar reports the player's stored star for the skin's type.
 */
using UnityEngine;

public class HKUIRareMountsSpeicalItemModel
{
    public int zuoqiAvatarId;
    private table_zuoqi_avatar tableZuoqiAvatar;

    public int zuoqiSkinId;
    private table_zuoqi_skin tableZuoqiSKin;

    public bool selected;

    public HKUIRareMountsSpeicalItemModel(int _zuoqiAvatarId , int _zuoqiSkinId)
    {
        zuoqiAvatarId = _zuoqiAvatarId;
        zuoqiSkinId = _zuoqiSkinId;
    }

    public table_zuoqi_avatar TableZuoqiAvatar
    {  
        get
        {
            // Reading TableZuoqiSKin first loads the skin row if needed. The cached avatar row is
            // reloaded only when its id differs from that skin's avatar_id.
            zuoqiAvatarId = TableZuoqiSKin.avatar_id;
           
            if (null == tableZuoqiAvatar || tableZuoqiAvatar.id != zuoqiAvatarId)
            {
                tableZuoqiAvatar =   DataBaseManager<HKZuoqiAvatarDataManager,table_zuoqi_avatar>.GetInstance().GetZuoqiAvatarById(zuoqiAvatarId);
            }
            return tableZuoqiAvatar;
        }
    }

    public table_zuoqi_skin TableZuoqiSKin
    {  
        get
        {
            if (null == tableZuoqiSKin || tableZuoqiSKin.id != zuoqiSkinId)
            {
                tableZuoqiSKin = DataBaseManager<HKZuoqiSkinDataManager,table_zuoqi_skin>.GetInstance().GetZuoqiSkinById(zuoqiSkinId);
                
                zuoqiAvatarId = tableZuoqiSKin.avatar_id;
            }
          
            return tableZuoqiSKin;
        }
    }

    /// <summary>
    /// Returns 0 when the data manager has no entry for the skin's type; otherwise it returns the
    /// stored star.
    /// </summary>
    public int ActiviateStar
    {
        get
        {
            if (!HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().speicalStarDic.ContainsKey(TableZuoqiSKin.type))
            {
                return 0;
            }

            return HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().speicalStarDic[TableZuoqiSKin.type].Data.star;
        }
    }
}
