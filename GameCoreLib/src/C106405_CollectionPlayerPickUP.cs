/*
 * Starts or ends a player's pick-up action by role id and does nothing for unknown or dead
 * players. Status 1 calls PickUp and status 0 calls PickUpEnd, each only when humanPlayerL is
 * null. For the hero, status 0 also clears the current flag and collection ids.
 */
using UnityEngine;
using VelbeLio;

public class C106405_CollectionPlayerPickUP
{
    static public void parseData()
    {
        int roleId = HKNetWorkMessageBack.ReadInt();            //角色ID
        byte status = HKNetWorkMessageBack.ReadByte();          //状态：0：取消，1：开始
        // The as cast yields null when the sprite found is not an HKPlayerL, and the next check
        // treats that like a missing player.
        HKPlayerL humanPlayer = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().FindPlayerAllById(roleId.ToString()) as HKPlayerL;
        if (null == humanPlayer || humanPlayer.IsDead())
        {
            return;
        }        
        if (status == 1)
        {
            if (null == humanPlayer.humanPlayerL)
            {
                humanPlayer.PickUp();
            }
        }
        else if(status == 0)
        {
            if(humanPlayer is HKHeroL)
            {
                HKSingletonMonoBehaviour<HKTakeFlagDataManager>.GetInstance().currTakeFlagId = string.Empty;
                HKSingletonMonoBehaviour<HKCollectionGoodDataManager>.GetInstance().currCollectionGoodLId = string.Empty;
            }
            if (null == humanPlayer.humanPlayerL)
            {
                humanPlayer.PickUpEnd();
            }                      
        }
    }    
}
