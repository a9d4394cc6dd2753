using System.Collections.Generic;
using UnityEngine;
using Xunit;

// What the server pushes into a scene: scene buffs, scene skills and drops, a
// dynamic trap, a flag and the mercenary's cast, each placed where the reply
// says, acting on the hero as its code says and gone when the server removes it. Contact is
// sent as the engine sends it to a trigger (no physics in the stand-in).
[Collection("data")]
public class ScenePushTests
{
    private const string WorldBoss = "HKScene_WorldBoss02";

    private static HKSpriteManager Sprites
    {
        get { return HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance(); }
    }

    private static HKUIManager UI
    {
        get { return HKSingletonMonoBehaviour<HKUIManager>.GetInstance(); }
    }

    private static HKHeroL Hero
    {
        get { return Sprites.Hero; }
    }

    /// <summary>The hero in the city with 1000 HP of 1000 (the server's property reply).</summary>
    private static void InCity()
    {
        RunningGame.InCity();
        Link.SendHeroProperties(HKPropertyType.血量, 1000L, HKPropertyType.当前血量, 1000L);
        Link.Clear();
    }

    private static void Touch(Component _trigger)
    {
        _trigger.SendMessage("OnTriggerEnter", Hero.GetComponent<CharacterController>());
    }

    [Fact]
    public void SceneBuffsSkillsAndDropsTheServerPlacesActOnTheHeroAndGoWhenRemoved()
    {
        InCity();
        HKSceneSkillDataManager skills = HKSingletonMonoBehaviour<HKSceneSkillDataManager>.GetInstance();
        HKSceneDropItemDataManager drops = HKSingletonMonoBehaviour<HKSceneDropItemDataManager>.GetInstance();
        try
        {
            // A scene buff at its A* cell; the hero's touch asks for it, the server's answer takes it away.
            Link.Send(101406, 31, 4, 6, "HKSprite/HKSceneItem/Evn_Buff_Green");
            HKSceneBuffItem buff = GameObject.Find("SceneItemParent").GetComponentInChildren<HKSceneBuffItem>();
            Assert.Equal(31, buff.id);
            Assert.Equal(new Vector3(4, 0, 6), buff.transform.position);
            Touch(buff);
            Assert.Equal(31, Link.Expect(101405).ReadInt());
            Link.Send(101405, 31);
            Link.Frames(1);
            Assert.False(buff != null && buff.gameObject.activeInHierarchy);

            // The hero's blood pool (scene skill 5199): the hero, hurt, steps on it and is healed by
            // half its max HP; it is used up.
            Link.SendHeroProperties(HKPropertyType.当前血量, 300L);
            Link.Send(100908, (byte)2, Hero.Data.id, 7, 5199, 3, 3);
            HKSceneSkillL pool = skills.GetSceneSkillL("7");
            Assert.Equal(new Vector3(3, 0, 3), pool.transform.position);
            Trap_Com_HPGPAdd_Test heal = pool.GetComponent<Trap_Com_HPGPAdd_Test>();
            Touch(heal);
            Assert.Equal(800L, Hero.Data.HP);
            Assert.True(heal.IsDead());
            // Another player took the second pool (100326): it is used up too.
            Link.Send(100908, (byte)2, Hero.Data.id, 8, 5199, 5, 3);
            HKSceneSkillL taken = skills.GetSceneSkillL("8");
            Trap_Com_HPGPAdd_Test takenPool = taken.GetComponent<Trap_Com_HPGPAdd_Test>();
            Link.Send(100326, 8);
            Assert.True(takenPool.IsDead());
            Link.Frames(1);
            Assert.True(pool == null && taken == null);
            // The hero's holy light (1103) stays until the server removes it (100909).
            Link.Send(100908, (byte)2, Hero.Data.id, 9, 1103, 2, 2);
            HKSceneSkillL light = skills.GetSceneSkillL("9");
            Assert.Equal(new Vector3(2, 0, 2), light.transform.position);
            Link.Frames(2);
            Assert.True(light != null);
            Link.Send(100909, 9);
            Link.Frames(1);
            Assert.Null(skills.GetSceneSkillL("9"));
            Assert.True(light == null);
            // A skill its code doesn't place is refused.
            Link.Send(100908, (byte)2, Hero.Data.id, 10, 4242, 5, 3);
            Assert.Null(skills.GetSceneSkillL("10"));

            // A drop flies from (0, 0) to its cell and lies there; collected, it flies to the hero and goes.
            Link.Send(100910, 21, 5, 5, 7302, 1, false, true, (short)0, (short)0);
            HKDroper drop = drops.GetSceneDropItemL("21");
            Link.Frames(40);
            Assert.Equal(new Vector3(5, 0, 5), drop.transform.position);
            Assert.Equal(HKDroper.ActionType.Idle, drop.currentActionType);
            Link.Send(100911, 21);
            Assert.Null(drops.GetSceneDropItemL("21"));
            Link.Frames(5);
            Assert.True(drop != null && Vector3.Distance(drop.transform.position, Hero.HKTransform.position) < Vector3.Distance(new Vector3(5, 0, 5), Hero.HKTransform.position));
            Link.Frames(60);
            Assert.True(drop == null);
        }
        finally
        {
            HKSingletonMonoBehaviour<HKSceneBuffDataManager>.GetInstance().ClearSceneBuffsAll();
            skills.ClearSceneSkillsAll();
            // The eaten pools' entries stay (RemoveSceneSkillL skips a destroyed skill); drop them.
            skills.ClearData();
            drops.ClearSceneDropItemsAll();
            Link.SendHeroProperties(HKPropertyType.当前血量, 1000L);
        }
    }

    [Fact]
    public void ADynamicTrapTheServerPlacesStandsWhereSentAndHurtsTheHero()
    {
        InCity();
        // The trap list the scene's data holds: trap 5 is group "Trap_Spikes" (gear 1005), taking a
        // fifth of a sprite's max HP.
        HKSceneTrapTable table = ScriptableObject.CreateInstance<HKSceneTrapTable>();
        HKSceneTrapList list = new HKSceneTrapList { SceneName = "动态机关" };
        list.TrapConfigs.Add(new HKSceneTrapConfig
        {
            GroupName = "Trap_Spikes",
            GroupGear = new List<int> { 1005 },
            DynamicParams = new List<string> { "Trap_Spikes", "Single", "0", "0.2", "false", "false" },
        });
        table.TapLists.Add(list);
        Resources.Provide("HKAsset/SceneTrap/HKSceneTrapTable", table);
        HKDynamicTrapManager traps = HKSingletonMonoBehaviour<HKDynamicTrapManager>.GetInstance();
        try
        {
            // An id the list doesn't hold places nothing.
            Link.Send(100914, 6, 0f, 0f, 0f, 0f, 0f, 0f);
            Assert.Null(GameObject.Find("动态机关组"));

            Link.Send(100914, 5, 2f, 0f, 3f, 0f, 90f, 0f);
            HKSceneTrapBase trap = GameObject.Find("动态机关组").GetComponentInChildren<HKSceneTrapBase>();
            Assert.Equal(new Vector3(2, 0, 3), trap.transform.position);
            Assert.Equal(90f, trap.transform.eulerAngles.y, 1);
            Assert.Equal(SceneTrapDefine.TargetType.Single, trap.mTargetType);

            // Its prefab's contact runs the trap's action on the hero: a fifth of 1000 HP.
            bool done = false;
            trap.mAction(Hero.gameObject, () => done = true);
            Assert.True(done);
            Assert.Equal(800L, Hero.Data.HP);
        }
        finally
        {
            traps.ClearAllTrap();
            Link.SendHeroProperties(HKPropertyType.当前血量, 1000L);
        }
    }

    [Fact]
    public void AFlagTheServerPlacesCanBeAskedForAndGoesWhenRemoved()
    {
        InCity();
        HKTakeFlagDataManager flags = HKSingletonMonoBehaviour<HKTakeFlagDataManager>.GetInstance();
        try
        {
            Link.Send(106407, 14, 6, 2, (byte)HKTakeFlagDefine.flagPowerType.Blue);
            HKTakeFlag flag = flags.GetTakeFlag("14");
            Assert.Equal(new Vector3(6, 0, 2), flag.transform.position);
            Assert.Equal(HKTakeFlagDefine.flagPowerType.Blue, flag.GetPowerType());

            flags.RequestCollection("14");
            Link.Request ask = Link.Expect(106401);
            Assert.Equal(14, ask.ReadInt());
            Assert.Equal(9, ask.ReadByte());
            Link.Send(106402, 14, (byte)9);

            Link.Send(106408, 14);
            Link.Frames(1);
            Assert.Null(flags.GetTakeFlag("14"));
            Assert.True(flag == null);
        }
        finally
        {
            flags.ClearCollectionsAll();
        }
    }

    [Fact]
    public void TheServersCastForTheMercenaryPlaysItAtItsTargetOrFacing()
    {
        RunningGame.InCity();
        Link.SendHeroProperties(HKPropertyType.血量, 1000L, HKPropertyType.当前血量, 1000L);
        Link.Send(100303, (short)9011, (short)1);
        Link.Send(107305, (byte)1, 600, (byte)1);
        Link.Send(107306, 1, (byte)1);
        RunningGame.Until(() => GameCoreLib.Main.currentSceneName == WorldBoss && UI.IsOpen(HKUIDefine.WindowType.FightButton), "the hero is in the world boss scene");
        Link.Frames(2);
        Link.Clear();
        // The mercenary the server gave the hero follows it into the fight, beside him (farther away it
        // would turn to run to him); its model names its skill.
        HKMercenBaseData archer = new HKMercenBaseData { model = new table_mercen_model { mercen_name_i18n = "Archer", avatarid = "Archer", skill = "9021" }, hp = 500 };
        HKMercenL mercen = Sprites.AddMercenEnterMap(Hero, archer, Hero.HKTransform.position + new Vector3(-1, 0, 0), Vector3.zero, archer);
        HKSpriteMonsterL ghoul = Sprites.AddMonsterEnterMap(9402, Hero.HKTransform.position + new Vector3(-1, 0, 4), Vector3.zero);
        try
        {
            HKUISkillAttack attack = UI.GetWindow<HKUISkillControlWindow>(HKUIDefine.WindowType.FightButton).skillsObject[2];
            UICamera.Notify(attack.gameObject, "OnPress", true);
            UICamera.Notify(attack.gameObject, "OnPress", false);
            Link.Frames(1);
            Assert.Equal(9011, Link.Expect(100905).ReadInt());

            // The server's answer: the mercenary casts its skill at the ghoul.
            Link.Send(100905, int.Parse(mercen.LocalId), 9021, int.Parse(ghoul.LocalId), 0f);
            Assert.Equal(9021, mercen.CurrentSpellDataL.Data.id);
            Assert.Equal(ghoul.LocalId, mercen.TargetIdByServer);
            Assert.Equal(0f, mercen.HKTransform.eulerAngles.y, 1);

            // Mid-cast, a cast of no higher priority keeps only its angle.
            Link.Send(100905, int.Parse(mercen.LocalId), 9021, -1, 90f);
            Assert.Equal(90f, mercen.SelfAngleY, 1);
            Assert.Equal(0f, mercen.HKTransform.eulerAngles.y, 1);
            // Its attack over (the animation's event), the next cast turns it to the angle sent.
            mercen.CurrentSpellDataL.AttackEndEvent();
            Link.Send(100905, int.Parse(mercen.LocalId), 9021, -1, 90f);
            Assert.Equal(90f, mercen.HKTransform.eulerAngles.y, 1);
            Assert.Equal(HKSpellDefine.SpellPlayStage.A1, mercen.CurrentSpellDataL.AttackStage);
        }
        finally
        {
            Sprites.RemoveSpriteL(mercen, true);
            Sprites.RemoveSpriteL(ghoul, true);
            HKEventSystem.getInstance().broadcastEvent(1123, null);
            Link.Expect(101105);
            Link.Send(101105);
            RunningGame.UntilInCity("Ann");
            Link.Clear();
        }
    }
}
