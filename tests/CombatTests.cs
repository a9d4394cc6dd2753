using System;
using System.Linq;
using UnityEngine;
using Xunit;

// Combat through the running game: the hero in the city learns through the server's
// replies, then fights in the Rift (HKScene_ShiKongLieXi), whose scene state opens the fight HUD,
// the transform button and the joystick and starts the hit reports. Each test returns the hero to
// the city.
[Collection("data")]
public class CombatTests
{
    private const string Rift = "HKScene_ShiKongLieXi";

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

    /// <summary>The hero enters the Rift; its scene state opens the fight windows.</summary>
    private static void InRift()
    {
        RunningGame.InCity();
        // The join reply gives no HP: the server's property reply gives it.
        Link.SendHeroProperties(HKPropertyType.血量, 1000L, HKPropertyType.当前血量, 1000L);
        // The server gives the hero its normal attack (a new skill: 100303) before its fight.
        Link.Send(100303, (short)9011, (short)1);
        HKSingletonMonoBehaviour<HKLoadSceneManager>.GetInstance().LoadSceneAsyncByName(Rift);
        RunningGame.Until(() => GameCoreLib.Main.currentSceneName == Rift && UI.IsOpen(HKUIDefine.WindowType.FightButton), "the hero is in the Rift");
        Link.Frames(2);
        Link.Clear();
    }

    /// <summary>The hero goes back to the city, as the other tests expect it.</summary>
    private static void BackToCity()
    {
        HKSingletonMonoBehaviour<HKLoadSceneManager>.GetInstance().LoadSceneAsyncByName("HKScene_MainCity");
        RunningGame.UntilInCity("Ann");
        Link.Clear();
    }

    /// <summary>A tap on a HUD button, as the host's touch sends it.</summary>
    private static void Tap(HKUISkillAttack _button)
    {
        UICamera.Notify(_button.gameObject, "OnPress", true);
        UICamera.Notify(_button.gameObject, "OnPress", false);
        Link.Frames(1);
    }

    [Fact]
    public void TheAttackButtonCastsTheLearnedSkillAtTheNearestMonsterAndTellsTheServer()
    {
        InRift();
        HKSpriteMonsterL wolf = Sprites.AddMonsterEnterMap(4902, new Vector3(3, 0, 4), Vector3.zero);
        try
        {
            HKUISkillControlWindow hud = UI.GetWindow<HKUISkillControlWindow>(HKUIDefine.WindowType.FightButton);
            HKUISkillAttack attack = hud.skillsObject[2], first = hud.skillsObject[1];
            Assert.True(attack.isUnLock());
            Assert.Equal("icon_9011", attack.icon.spriteName);
            Assert.False(first.isUnLock());
            Assert.True(first.LockUiSprite.gameObject.activeSelf);
            Assert.True(UI.IsOpen(HKUIDefine.WindowType.NGUIJoystick));

            // A button with no skill on its key casts nothing.
            Tap(first);
            Assert.False(Link.Sent(100902));

            Tap(attack);
            Link.Request cast = Link.Expect(100902);
            Assert.Equal(9011, cast.ReadInt());
            Assert.Equal(3, cast.ReadByte());
            Assert.Equal(int.Parse(wolf.LocalId), cast.ReadInt());
            Assert.Equal(36.87f, cast.ReadFloat(), 1);
            Assert.Same(Hero.GetSpellDataById(9011), Hero.CurrentSpellDataL);
            // Without a mercenary there is nothing for the server to confirm.
            Assert.False(Link.Sent(100905));
        }
        finally
        {
            Sprites.RemoveSpriteL(wolf, true);
            BackToCity();
        }
        Assert.NotNull(Hero.GetSpellDataById(9011));
    }

    [Fact]
    public void TheHeroTransformsAtOnceAndTellsTheServerWhichSyncsOnlyOthers()
    {
        InRift();
        HKPlayerL other = Sprites.AddPlayerEnterMap(new HKSpriteData { id = 77, HP = 500, hp_max = 500 }, new Vector3(5, 0, 0), false, false, "77");
        try
        {
            HKUIBianShenControlWindow button = UI.GetWindow<HKUIBianShenControlWindow>(HKUIDefine.WindowType.BianShenControlWindow);
            // Fire opens (105002) and the server puts it on the column (105003): the form the button turns to.
            Link.Send(105002, (byte)HKSpriteDefine.HKPlayerState.Fire, 2003, 40);
            Link.Send(105003, (byte)0, (byte)HKSpriteDefine.HKPlayerState.Fire);

            UICamera.Notify(button.bianShenButton.gameObject, "OnClick", null);
            Assert.Equal((int)HKSpriteDefine.HKPlayerState.Fire, Link.Expect(100906).ReadInt());
            Assert.Equal(HKSpriteDefine.HKPlayerState.Fire, Hero.playerState);
            Assert.True(button.IsTurning);

            // The server's echo for the hero only syncs the button: no second transform, no request.
            Link.Send(100906, true, Hero.Data.id, (int)HKSpriteDefine.HKPlayerState.Fire, (short)30);
            Assert.False(Link.Sent(100906));
            // Another player transforms from the server's reply; a reconnect tells the state again.
            Link.Send(100906, false, 77, (int)HKSpriteDefine.HKPlayerState.Thunder, (short)30);
            Assert.Equal(HKSpriteDefine.HKPlayerState.Thunder, other.playerState);
            Link.Send(100925, (sbyte)0, 77, 0);
            Assert.Equal(HKSpriteDefine.HKPlayerState.Human, other.playerState);

            // The server turns the hero back: human again, the button ready.
            Link.Send(100906, false, Hero.Data.id, 0, (short)0);
            Assert.Equal(HKSpriteDefine.HKPlayerState.Human, Hero.playerState);
            Assert.False(button.IsTurning);
        }
        finally
        {
            HKSingletonMonoBehaviour<HKTurnManager>.GetInstance().selectedState = HKSpriteDefine.HKPlayerState.None;
            Sprites.RemoveSpriteL(other, true);
            BackToCity();
        }
    }

    [Fact]
    public void TheHitsOfTheHerosCastAreReportedTwiceASecondWithTheServersCheckCode()
    {
        InRift();
        HKSpriteMonsterL wolf = Sprites.AddMonsterEnterMap(4902, new Vector3(0, 0, 2), Vector3.zero);
        try
        {
            Link.Send(100926, 4242);
            Tap(UI.GetWindow<HKUISkillControlWindow>(HKUIDefine.WindowType.FightButton).skillsObject[2]);
            Link.Clear();
            // The cast's attack judgement touches the wolf twice (the trigger the engine's physics
            // would send).
            Hero.CurrentSpellDataL.SpriteCollisionEvent(wolf);
            Hero.CurrentSpellDataL.SpriteCollisionEvent(wolf);

            Link.Request report = Link.Expect(100920, 20);
            Assert.Equal(4242, report.ReadInt());
            Assert.Equal(1, report.ReadByte());
            Assert.Equal(Hero.CurrentSpellDataL.Data.id, report.ReadInt());
            Assert.Equal(1, report.ReadByte());
            Assert.Equal(2, report.ReadByte());
            Assert.Equal(int.Parse(wolf.LocalId), report.ReadInt());
            Assert.Equal(2, report.ReadByte());
            Assert.True(wolf.Data.HP < wolf.Data.hp_max);
            // Sent hits are not sent again.
            Assert.False(Link.Sent(100920));
        }
        finally
        {
            Sprites.RemoveSpriteL(wolf, true);
            BackToCity();
        }
    }

    [Fact]
    public void TheServersBuffsOnTheHeroShowInItsBuffTipsUntilRemoved()
    {
        InRift();
        try
        {
            HKBuffTipWindow tips = UI.GetWindow<HKBuffTipWindow>(HKUIDefine.WindowType.PlayerBuffTipWindow);
            Assert.True(UI.IsOpen(HKUIDefine.WindowType.PlayerBuffTipWindow));
            int hero = Hero.Data.id;
            // A buff lasting its runtime (time type 3), one without, and one at a level the table lacks.
            Link.Send(101401, (byte)1, hero, 9101, (byte)1, 5000, "");
            Link.Send(101401, (byte)1, hero, 9102, (byte)2, "");
            Link.Send(101401, (byte)1, hero, 9102, (byte)7, "");

            Assert.Equal(new[] { 9101, 9102 }, Hero.spriteServerBackBuff.buffList.ConvertAll(b => b.data.id));
            Assert.Equal(new[] { "buff_9101", "buff_9102" }, Array.ConvertAll(tips.buffGrid.GetComponentsInChildren<HKUIBuffItem>(), i => i.spriteIcon.spriteName));

            Link.Send(101402, (byte)1, hero, 9101, (byte)1);
            Assert.Equal(new[] { "buff_9102" }, Array.ConvertAll(tips.buffGrid.GetComponentsInChildren<HKUIBuffItem>(), i => i.spriteIcon.spriteName));
        }
        finally
        {
            HKSingletonMonoBehaviour<HKBuffServerDataManager>.GetInstance().ClearHeroBuffServers();
            BackToCity();
        }
    }

    [Fact]
    public void AFreezeTheServerLiftsAtOnceLeavesTheHerosAnimationRunning()
    {
        InRift();
        try
        {
            int hero = Hero.Data.id;
            // The freeze (9103 level 1) and its removal come together, within the freeze's 0.3 s delay.
            byte[] freeze = { 1, (byte)(hero >> 24), (byte)(hero >> 16), (byte)(hero >> 8), (byte)hero, 0, 0, 0x23, 0x8F, 1 };
            RunningGame.Server.Send(101401, freeze.Concat(new byte[] { 0, 0 }).ToArray());
            RunningGame.Server.Send(101402, freeze);
            Link.Frames(30);

            Assert.Empty(Hero.spriteServerBackBuff.buffList);
            Assert.Equal(1f, Hero.HKAnimator.speed);
        }
        finally
        {
            HKSingletonMonoBehaviour<HKBuffServerDataManager>.GetInstance().ClearHeroBuffServers();
            BackToCity();
        }
    }

    [Fact]
    public void ADamageZoneHurtsTheHeroStandingInItOncePerOpeningAndAgainAfterItsSpan()
    {
        InRift();
        GameObject zone = new GameObject("Evn_Trap_StayDam");
        try
        {
            Evn_Trap_StayDam trap = zone.AddComponent<Evn_Trap_StayDam>();
            trap.DamRadio = 0.3f;
            trap.isLoopDam = true;
            Collider body = Hero.GetComponent<CharacterController>();

            // Closed, the zone does nothing to the hero standing in it (the engine's trigger message).
            zone.SendMessage("OnTriggerStay", body);
            Assert.Equal(1000, Hero.Data.HP);
            trap.Attack();
            zone.SendMessage("OnTriggerStay", body);
            zone.SendMessage("OnTriggerStay", body);
            Assert.Equal(700, Hero.Data.HP);
            Link.Frames(20);
            zone.SendMessage("OnTriggerStay", body);
            zone.SendMessage("OnTriggerStay", body);
            Assert.Equal(400, Hero.Data.HP);
        }
        finally
        {
            UnityEngine.Object.Destroy(zone);
            BackToCity();
        }
    }

    [Fact]
    public void APvpRobotTurnsAndRunsToTheHeroAndCastsOnceInReach()
    {
        InRift();
        HKPlayerL robot = Sprites.AddPVPRobot(new HKSpriteData { id = 62, HP = 500, hp_max = 500 }, new Vector3(8, 0, 0), "CH_H002", "9031", "62");
        try
        {
            // As the ladder builds its rival's transformed form.
            robot.power = HKSpriteDefine.HKSpritePower.Enemy;
            HKSingletonMonoBehaviour<HKLadderManager>.GetInstance().BindTurnedAI(robot);

            Link.Frames(3);
            Assert.Same(Hero, robot.Behavior.targetSpriteL);
            Assert.True(robot.IsRun());
            Assert.Equal(270f, robot.HKTransform.eulerAngles.y, 1);
            Assert.Null(robot.CurrentSpellDataL);

            robot.HKTransform.position = new Vector3(2, 0, 0);
            robot.Idle();
            Link.Frames(2);
            Assert.Equal(9031, robot.CurrentSpellDataL.Data.id);
            // Cooling down, the skill is not cast again.
            robot.CurrentSpellDataL = null;
            Link.Frames(2);
            Assert.Null(robot.CurrentSpellDataL);
        }
        finally
        {
            Sprites.RemoveSpriteL(robot, true);
            BackToCity();
        }
    }

    [Fact]
    public void TheHeroTouchingAScenePickupAsksTheServerForItsBuffOnce()
    {
        InRift();
        HKSceneBuffDataManager pickups = HKSingletonMonoBehaviour<HKSceneBuffDataManager>.GetInstance();
        HKPlayerL other = Sprites.AddPlayerEnterMap(new HKSpriteData { id = 78, HP = 500, hp_max = 500 }, new Vector3(9, 0, 0), false, false, "78");
        try
        {
            // Two pickups placed as the scene's data gives them (A* cells, model path).
            Link.Send(101406, 31, 4, 6, "HKSprite/HKSceneItem/Evn_Buff_Red");
            Link.Send(101406, 32, 9, 0, "HKSprite/HKSceneItem/Evn_Buff_Blue");
            HKSceneBuffItem red = GameObject.Find("SceneItemParent").GetComponentsInChildren<HKSceneBuffItem>().First(b => b.id == 31);
            Assert.Equal(new Vector3(4, 0, 6), red.transform.position);

            // Another player walking through takes nothing; the hero's touch asks for the buff once.
            red.SendMessage("OnTriggerEnter", other.GetComponent<CharacterController>());
            Assert.False(Link.Sent(101405));
            red.SendMessage("OnTriggerEnter", Hero.GetComponent<CharacterController>());
            Assert.Equal(31, Link.Expect(101405).ReadInt());
            Assert.True(red.isDead);
            red.SendMessage("OnTriggerEnter", Hero.GetComponent<CharacterController>());
            Assert.False(Link.Sent(101405));
        }
        finally
        {
            pickups.RemoveSceneBuff(31);
            pickups.RemoveSceneBuff(32);
            Sprites.RemoveSpriteL(other, true);
            BackToCity();
        }
    }

    [Fact]
    public void TheHerosHeadBarFollowsItsHpAndHidesWhenAsked()
    {
        InRift();
        HKSpriteMonsterL wolf = Sprites.AddMonsterEnterMap(4902, new Vector3(0, 0, 2), Vector3.zero);
        try
        {
            HKUIXueTiao bar = Hero.ui.XueTiao;
            Assert.Same(Hero, bar.data);
            Assert.False(bar.MercenSprite.gameObject.activeSelf);
            Link.Frames(2);
            Assert.Equal(1f, bar.GetComponent<UISlider>().value, 3);

            Hero.SpriteInjured(new HKAttackParams { source = wolf, target = Hero, dam = new HKDamage.DamHandle { damNum = 250 } });
            Link.Frames(2);
            Assert.Equal(0.75f, bar.GetComponent<UISlider>().value, 3);

            Hero.ui.HideXueTiao();
            Assert.False(bar.gameObject.activeSelf);
            Hero.ui.HideXueTiao(false);
        }
        finally
        {
            Sprites.RemoveSpriteL(wolf, true);
            BackToCity();
        }
    }

    [Fact]
    public void ACrateTheHerosCastTouchesBreaksDropsAndIsGoneAfterItsDeath()
    {
        InRift();
        // The crate's model is the engine's placeholder. Under the id the server gives it (a spawned
        // monster's first local ids are the hero's too).
        HKSpriteMonsterL crate = Sprites.AddMonsterEnterMap(9401, new Vector3(0, 0, 2), Vector3.zero, 401);
        Assert.IsType<HKMonster_Static>(crate);
        Tap(UI.GetWindow<HKUISkillControlWindow>(HKUIDefine.WindowType.FightButton).skillsObject[2]);
        try
        {
            Hero.CurrentSpellDataL.SpriteCollisionEvent(crate);
            Assert.Equal(30, crate.lastDropAction);
            Assert.Equal("STATE_DEAD.dead", crate.ActionPlayAction.currentActionName);
            Assert.Same(crate, Sprites.FindSpriteByLocalId(crate.LocalId));
            Link.Frames(70);
            Assert.Null(Sprites.FindSpriteByLocalId(crate.LocalId));
        }
        finally
        {
            BackToCity();
        }
    }

    [Fact]
    public void SoulRaidsFirstKeyFrameFiresAVolleyWhoseBulletsHitOnceAndEndAfterTheirFlight()
    {
        InRift();
        // The ghoul's model as its prefab holds it (a blank one would answer its colliders with a
        // blank sprite of its own).
        GameObject model = new GameObject("M_Ghoul");
        model.AddComponent<CharacterController>();
        model.AddComponent<HKSpriteMonsterL>();
        model.SetActive(false);
        Resources.Provide("HKSprite/HKMonster/M_Ghoul", model);
        HKSpriteMonsterL wolf = Sprites.AddMonsterEnterMap(9402, new Vector3(0, 0, 3), Vector3.zero, 402);
        wolf.gameObject.SetActive(true);
        try
        {
            // Soul Raid cast as the auto fight casts it, with the volley its authored data gives
            // (nothing loads it into the spell yet): three bullets, 0.1 s apart.
            Link.Send(100303, (short)1018, (short)1);
            HKSpell_1018 raid = (HKSpell_1018)Hero.GetSpellDataById(1018);
            for (int i = 0; i < 3; i++)
            {
                raid.bulletAttackParams.Add(new AttackParamsBullet { bulletId = 9501, delayTime = 0.1f * i, angle = 20f * (i - 1) });
            }
            Assert.Same(raid, Hero.PlaySpell(1018));
            raid.AttackKeyFrame();
            Link.Frames(8);

            HKBulletMove[] bullets = Array.ConvertAll(UnityEngine.Object.FindObjectsOfType(typeof(HKBulletMove)), o => (HKBulletMove)o);
            Assert.Equal(3, bullets.Length);
            Assert.All(bullets, b => Assert.Equal(10f, b.bulletSpeed));
            long hp = wolf.Data.HP;
            bullets[0].SendMessage("OnTriggerEnter", wolf.GetComponent<CharacterController>());
            Assert.True(wolf.Data.HP < hp);
            hp = wolf.Data.HP;
            bullets[0].SendMessage("OnTriggerEnter", wolf.GetComponent<CharacterController>());
            Assert.Equal(hp, wolf.Data.HP);

            Link.Frames(20);
            Assert.Empty(UnityEngine.Object.FindObjectsOfType(typeof(HKBulletMove)));
        }
        finally
        {
            Sprites.RemoveSpriteL(wolf, true);
            BackToCity();
        }
    }

    [Fact]
    public void ACastWithNoEnemyNearIsReportedWhereTheHeroFacesAndConfirmedForItsMercenary()
    {
        InRift();
        // The mercenary the server gave the hero follows it into the fight.
        HKMercenBaseData archer = new HKMercenBaseData { model = new table_mercen_model { mercen_name_i18n = "Archer", avatarid = "Archer" } };
        HKMercenL mercen = Sprites.AddMercenEnterMap(Hero, archer, new Vector3(-1, 0, 0), Vector3.zero, archer);
        try
        {
            Hero.HKTransform.eulerAngles = new Vector3(0, 90, 0);
            Tap(UI.GetWindow<HKUISkillControlWindow>(HKUIDefine.WindowType.FightButton).skillsObject[2]);

            Link.Request cast = Link.Expect(100902);
            Assert.Equal(9011, cast.ReadInt());
            Assert.Equal(0, cast.ReadByte());
            Assert.Equal(-1, cast.ReadInt());
            Assert.Equal(90f, cast.ReadFloat(), 1);
            Assert.Equal(9011, Link.Expect(100905).ReadInt());
        }
        finally
        {
            Sprites.RemoveSpriteL(mercen, true);
            BackToCity();
        }
    }

    [Fact]
    public void AnAttackBuffCastAgainRefreshesTheOneKeptInsteadOfStackingASecond()
    {
        RunningGame.InCity();
        HKPlayerL robot = Sprites.AddPVPRobot(new HKSpriteData { id = 62, attack = 500, ServerAttack = 500, HP = 100, hp_max = 100 }, Vector3.zero, "CH_H002", "1001", "robot_62");
        try
        {
            // 9104 raises attack by 20% for 10 s; cast again 1 s later, it starts anew and keeps the 9 s left.
            robot.AddBuff(9104, 1);
            int raised = robot.Data.attack;
            Link.Frames(30);
            robot.AddBuff(9104, 1);

            HKBuffL kept = Assert.Single(robot.SpriteBuff.buffContinueList);
            Assert.True(raised > 500);
            Assert.Equal(raised, robot.Data.attack);
            Assert.Equal(19f, kept.liveTime, 0);
        }
        finally
        {
            Sprites.RemoveSpriteL(robot, true);
        }
    }
}
