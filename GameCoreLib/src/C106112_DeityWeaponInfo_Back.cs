/*
 * Applies a reply that changes a role's worn deity weapon. It reads the role id, weapon id and
 * state, looks the weapon up in the weapon table, and passes two callbacks to HeroEyeShotAction
 * with the role id. The first works on the hero, updating the owned-weapon state and then the
 * equip state. The second works on an entry of otherPlayers. In both, the weapon's model id is put
 * on the role only when it is positive and the state is 1; otherwise DeityWeapon is reset to 0.
 * Either way, the clothing is rebuilt.
 */
using ElnoDex;
using VelbeLio;
using System.Linq;

public class C106112_DeityWeaponInfo_Back
{
    public static void parseData()
    {
        int roleId = HKNetWorkMessageBack.ReadInt();

        int shenbingID = HKNetWorkMessageBack.ReadInt();

        // State 1 means worn; any other value goes to the reset branch below.
        byte State = HKNetWorkMessageBack.ReadByte();

        HKDebug.LogOrange("返回神兵 106112穿戴神兵id:" + shenbingID + "=状态:" + State);


        // Looked up once before the callbacks and captured by both, so each checks the same table
        // row.
        table_weapon m_shopItemModel = DataBaseManager<WeaponManager, table_weapon>.GetInstance().GetDataById(shenbingID);


        HKSingletonInst<DeityWeaponWindowData>.GetInstance().HeroEyeShotAction(roleId, () =>
        {

            HKSingletonInst<HKShenBingManager>.GetInstance().ShenBingHasListCheageState(shenbingID, State);

            if (m_shopItemModel.item_model_id > 0 && State == 1)
            {
                HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.DeityWeapon = m_shopItemModel.item_model_id;
                HKClothManager.ChangeCloth(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.gameObject, HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getAllViewBodyEquip(true).ToArray(), HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data);

            }
            else
            {
                HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.DeityWeapon = 0;
                HKClothManager.ChangeCloth(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.gameObject, HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getAllViewBodyEquip(true).ToArray(), HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data);
            }
            HKSingletonInst<HKShenBingManager>.GetInstance().ShutEquipState();



        }, (s =>
        {


            // Other players are keyed by the role id as a string; a role not in that dictionary is
            // left unchanged.
            if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().otherPlayers.ContainsKey(roleId.ToString()))
            {
                HKPlayerL targetPlayer = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().otherPlayers[roleId.ToString()];

                if (m_shopItemModel.item_model_id > 0 && State == 1)
                {
                    targetPlayer.Data.DeityWeapon = m_shopItemModel.item_model_id;
                    HKClothManager.ChangeCloth(targetPlayer.gameObject, HKPlayerAvatarCommand.GetPlayerAvatarVoByHKPlayerl(targetPlayer).GetEquips().ToArray(), targetPlayer.Data);

                }
                else
                {
                    targetPlayer.Data.DeityWeapon = 0;
                    HKClothManager.ChangeCloth(targetPlayer.gameObject, HKPlayerAvatarCommand.GetPlayerAvatarVoByHKPlayerl(targetPlayer).GetEquips().ToArray(), targetPlayer.Data);
                }
            }
        }));




    }


}
