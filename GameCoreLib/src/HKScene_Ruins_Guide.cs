/*
 * Builds a guided ruins scene on top of the normal ruins entry. After base entry it enables
 * monster AI, gives the hero the WuDi disable action, spawns collection goods and scripted enemy
 * players from guide table rows, and opens the ruins tip. Row 2 lists goods; row 1 lists ids of
 * further rows, each holding one player record. collectionGoodL links the two spawn steps: the
 * first player turns toward the last good spawned. ExitScene runs the base cleanup first, then
 * removes the WuDi action.
 */
using UnityEngine;

public class HKScene_Ruins_Guide : HKScene_Ruins
{
    public override void EnterScene(string _nextName = null, System.Action _loadEndEvent = null)
    {
        // Base entry first, so its ClearData of collection goods happens before new goods are
        // added.
        base.EnterScene(_nextName, _loadEndEvent);

        HKAi_Behavior.MonsterAi = true;
        // Hero is dereferenced unguarded here, whereas ExitScene checks it for null.
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.AddDisableAction(HKSpriteStateDisableActionDefine.SpellStart_WuDi);

        AddCollectionGoods();
        AddPlayers();

        HKUIRuinsSceneTip window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUIRuinsSceneTip>(HKUIDefine.WindowType.RuinsSceneTip, false);
        if (null != window)
        {
            window.RuinsGuideOpenTip.Open();
        }
    }

    /// <summary>
    /// Holds only the last good added; AddCollectionGoods must run before AddPlayers for the first
    /// player to face it.
    /// </summary>
    private HKCollectionGoodL collectionGoodL;

    private void AddCollectionGoods()
    {
        string content_i18n = DataBaseManager<hkCbdgGuideDataManager, table_cbdg_guide_data>.GetInstance().GetDataById(2).content_i18n;
        // Entries are '#'-separated "id&position", e.g. "1001&10|0|5" gives id 1001 and "10|0|5"
        // for parseParamVector3; an empty string yields one empty entry and int.Parse throws.
        string[] goodsStr = content_i18n.Split('#');
        for (int i = 0; i < goodsStr.Length; i++)
        {
            string str = goodsStr[i];
            string[] strs = str.Split('&');
            int id = int.Parse(strs[0]);
            Vector3 position = CommonTools.parseParamVector3(strs[1], '|');
            collectionGoodL = HKSingletonMonoBehaviour<HKCollectionGoodDataManager>.GetInstance().AddCollectionGoodEnterMap(HKToolsUtil.GetGUID(), position, id, true);
        }
        // The box count equals the number of entries, one good per entry.
        HKSingletonMonoBehaviour<HKRuinsDataManager>.GetInstance().SetLastBoxNum(goodsStr.Length);
    }

    private void AddPlayers()
    {
        // Cleared so repeated entries do not accumulate earlier players.
        HKSingletonMonoBehaviour<HKRuinsDataManager>.GetInstance().guidePlayers.Clear();

        string content_i18n = DataBaseManager<hkCbdgGuideDataManager, table_cbdg_guide_data>.GetInstance().GetDataById(1).content_i18n;
        string[] guidePlayerIds = content_i18n.Split('#');
        for (int i = 0; i < guidePlayerIds.Length; i++)
        {
            int guidePlayerId = int.Parse(guidePlayerIds[i]);
            string palyerStr = DataBaseManager<hkCbdgGuideDataManager, table_cbdg_guide_data>.GetInstance().GetDataById(guidePlayerId).content_i18n;
            // Fields by index: 0 name, 1 HP, 2 skills, 3–8 combat stats, 9 avatar, 10 occupation,
            // 11–12 wing, 13 position, 14 VIP level; fewer than 15 fields throws.
            string[] strs = palyerStr.Split('#');


            HKSpriteData heroData = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data;

            HKSpriteData data = new HKSpriteData()
            {
                move_speed = heroData.move_speed
            };

            data.m_name_i18n = data.m_name = strs[0];
            data.hp_max = data.HP = int.Parse(strs[1]);
            // '#' already separates record fields, so skill text stores '#' as '&' and it is
            // restored here.
            data.skill = strs[2].Replace('&', '#');
            data.attack = int.Parse(strs[3]);
            data.defence = int.Parse(strs[4]);
            data.critical = int.Parse(strs[5]);
            data.critical_break = int.Parse(strs[6]);
            data.hurt_add = int.Parse(strs[7]);
            data.hurt_red = int.Parse(strs[8]);
            data.avatarid = strs[9].Replace('|', ',');
            data.occupation = int.Parse(strs[10]);
            data.WingId = int.Parse(strs[11]);
            data.WingGridIndex = int.Parse(strs[12]);
            data.fashion = string.Empty;
            data.DeityWeapon = 0;
            var position = CommonTools.parseParamVector3(strs[13], '|');
            data.VipLevel = int.Parse(strs[14]);

            HKPlayerL player = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().AddPVPRobot(data, position, data.avatarid, data.skill, HKToolsUtil.GetGUID());

            // Set after AddPVPRobot, then ChangeNameColor is called so the name reflects the enemy
            // power.
            player.power = HKSpriteDefine.HKSpritePower.Enemy;
            player.ui.ChangeNameColor();
            player.AddDisableAction(HKSpriteStateDisableActionDefine.SpellStart_DisableHIT_ACTION);

            //设置玩家的角色动画控制器
            Object aniController = HKSingletonMonoBehaviour<HKAniControllerManager>.GetInstance().GetActOrMainCityControllerByOcc(false, data.occupation);
            Animator animator = player.GetComponent<Animator>();
            // Without an Animator the occupation controller is not applied.
            if (animator != null)
            {
                animator.runtimeAnimatorController = (RuntimeAnimatorController)aniController;
            }

            // Only the first player faces the last good and calls PickUp.
            if (i == 0)
            {
                if (null != this.collectionGoodL)
                {
                    player.transform.LookAt(this.collectionGoodL.transform);
                }
                player.PickUp();
            }

            // Each player gets a fresh behavior that is entered, stripped of sub-nodes and
            // disabled.
            player.Behavior = new HKAi_Behavior(player);
            player.Behavior.Enter();
            player.Behavior.RemoveAllSubNodes();
            player.Behavior.Enable = false;

            HKSingletonMonoBehaviour<HKRuinsDataManager>.GetInstance().guidePlayers.Add(player);
        }
    }

    public override void ExitScene()
    {
        // Base cleanup runs before the WuDi action is removed.
        base.ExitScene();

        if (null != HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero)
        {
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.RemoveDisableAction(HKSpriteStateDisableActionDefine.SpellStart_WuDi);
        }
    }
}
