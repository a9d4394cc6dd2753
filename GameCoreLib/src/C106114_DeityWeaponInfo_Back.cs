using ElnoDex;
using VelbeLio;
using System;
using System.Collections.Generic;
using System.Linq;
/// <summary>
/// 神兵 到期
/// </summary>
public class C106114_DeityWeaponInfo_Back
{
    /// <summary>
    /// On the hero's own expiry, removes the weapon from his owned list. Then clears it from the
    /// role's looks, but only if that role shows this weapon's model.
    /// </summary>
    public static void parseData()
    {
        int roleId = HKNetWorkMessageBack.ReadInt();

        int shenbingID = HKNetWorkMessageBack.ReadInt();
        HKDebug.LogOrange("返回神兵 106114神兵到期 id:" + shenbingID + "角色id:" + roleId);

        //出背包
        Dictionary<int, HKShenBingInfo> hasGoodDic = HKSingletonInst<HKShenBingManager>.GetInstance().ShenBingHasDic;
        // Only the hero's own expiry leaves his owned list; another role's leaves it as it is. An
        // id that is not owned is only logged, and the looks are still checked below.
        HKHeroL hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
        bool own = hero != null && hero.Data.id == roleId;
        if (own && hasGoodDic.Keys.Contains(shenbingID))
        {
            hasGoodDic.Remove(shenbingID);
        }
        else if (own)
        {
            HKDebug.Error(" 未拥有的神兵到期了  id为：" + shenbingID);
        }




        table_weapon m_shopItemModel = DataBaseManager<WeaponManager, table_weapon>.GetInstance().GetDataById(shenbingID);









        HKSingletonInst<DeityWeaponWindowData>.GetInstance().HeroEyeShotAction(roleId, () =>
        {


            // This compares against the worn model, so an expiring weapon that is not worn leaves
            // the weapon on display in place.
            if (m_shopItemModel.item_model_id > 0 && HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.DeityWeapon == m_shopItemModel.item_model_id)
            {
                HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.DeityWeapon = 0;
                HKClothManager.ChangeCloth(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.gameObject, HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getAllViewBodyEquip(true).ToArray(), HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data);

            }
            // Runs for the local hero whether or not the worn weapon changed.
            HKSingletonInst<HKShenBingManager>.GetInstance().ShutEquipState();

        }, (s =>
        {

            if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().otherPlayers.ContainsKey(roleId.ToString()))
            {
                HKPlayerL targetPlayer = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().otherPlayers[roleId.ToString()];

                if (m_shopItemModel.item_model_id > 0 && targetPlayer.Data.DeityWeapon == m_shopItemModel.item_model_id)
                {
                    targetPlayer.Data.DeityWeapon = 0;
                    HKClothManager.ChangeCloth(targetPlayer.gameObject, HKPlayerAvatarCommand.GetPlayerAvatarVoByHKPlayerl(targetPlayer).GetEquips().ToArray(), targetPlayer.Data);

                }
            }
        }));




    }
}
