/*
 * Sprites are built through HKSpriteManager and put through combat, mostly by packaging an attack
 * and passing it to CallInjuredFunction, as the spells do. The tests check damage, death and
 * removal, knockback, the cone search, a timed attack buff, AI hit events, a drop's pickup and the
 * hero's cast timing report. Time only moves when a test calls PlayerLoop.Frame with the seconds
 * to advance, so every number below is traced against those calls.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// Sprites made through HKSpriteManager fighting through the spells' own attack path
/// (PackageAttackParams + CallInjuredFunction -> SpriteInjured -> InjuredDam).
/// </summary>
[Collection("Engine")]
public class SpriteCombatTests : IDisposable
{
    /// <summary>
    /// The loop is reset before and after each test so that frames, timers and objects left by one
    /// test never carry into the next.
    /// </summary>
    public SpriteCombatTests()
    {
        PlayerLoop.Reset();
    }

    public void Dispose()
    {
        PlayerLoop.Reset();
    }

    private static HKSpriteManager Manager
    {
        get { return HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance(); }
    }

    /// <summary>
    /// Attack and defence are the only combat stats set; the tests' expected HP losses come out as
    /// attack minus defence.
    /// </summary>
    private static HKPlayerL AddPlayer(int _id, int _attack, int _defence, long _hp, Vector3 _position)
    {
        var data = new HKSpriteData { id = _id, attack = _attack, defence = _defence, HP = _hp, hp_max = _hp };
        return Manager.AddPlayerEnterMap(data, _position, false, false, "player_" + _id);
    }

    /// <summary>
    /// Every monster shares data id 2, and only hp_max is given; the tests expect it to start at
    /// that HP, e.g. 100.
    /// </summary>
    private static HKSpriteMonsterL AddMonster(int _attack, int _defence, long _hp, Vector3 _position)
    {
        var data = new HKSpriteData { id = 2, attack = _attack, defence = _defence, hp_max = _hp };
        return Manager.AddMonsterEnterMap(data, _position, Vector3.zero, -1, false);
    }

    [Fact]
    public void MonsterSpellKeyFrameHitsThePlayerInFront()
    {
        // Spell 5905 only strikes the sprite whose data id is 10000, in a 30 degree cone of radius 2.
        HKPlayerL player = AddPlayer(10000, 0, 10, 500, new Vector3(0, 0, 1.5f));
        HKSpriteMonsterL monster = AddMonster(70, 0, 100, Vector3.zero);
        monster.InstallSpell(new HKSpell_5905(new table_skill { id = 5905 }, monster));

        HKSpellDataL spell = monster.PlaySpell(5905);
        // The key frame is called directly, so no frames are needed: 70 attack minus 10 defence
        // takes 500 HP to 440.
        spell.AttackKeyFrame();

        Assert.Equal(440, player.Data.HP);
        Assert.Same(spell, monster.CurrentSpellDataL);
    }

    [Fact]
    public void TheHeroEntersFromItsDataAndItsHitsAreKeptForTheServer()
    {
        HKSingletonMonoBehaviour<HKSpriteDataManager>.GetInstance().AddSpirteData(new HKSpriteData { id = 7, attack = 30, HP = 500, hp_max = 500 });
        HKSpriteManager.heroId = 7;
        // heroId must be set before HeroEnterMap, which enters the hero from the data registered
        // just above under that id.
        HKHeroL hero = Manager.HeroEnterMap(Vector3.zero);
        HKSpriteMonsterL monster = AddMonster(0, 5, 100, new Vector3(0, 0, 1));
        var spell = new HKSpellDataL(new table_skill { id = 1001 }, hero);

        spell.CallInjuredFunction(spell.PackageAttackParams(hero, monster));

        Assert.Same(hero, Manager.FindSpriteByLocalId("7"));
        Assert.Equal(HKSpriteDefine.HKSpritePower.Self, hero.power);
        // 30 attack minus 5 defence is 25, so 100 HP drops to 75; the hero's hits are filed by
        // spell id, then by target data id.
        Assert.Equal(75, monster.Data.HP);
        Assert.Single(hero.heroAttackPackageList[1001][monster.Data.id]);
    }

    [Fact]
    public void TheHeroReportsTheShortestIntervalBetweenTwoCastsOfASpell()
    {
        HKSingletonMonoBehaviour<HKSpriteDataManager>.GetInstance().AddSpirteData(new HKSpriteData { id = 8, HP = 500, hp_max = 500 });
        HKSpriteManager.heroId = 8;
        HKHeroL hero = Manager.HeroEnterMap(Vector3.zero);
        hero.InstallSpell(new HKSpellDataL(new table_skill { id = 1001 }, hero));
        hero.InstallSpell(new HKSpellDataL(new table_skill { id = 1002 }, hero));

        // Casts happen at 0, 0.5, 0.75 and 1.35 seconds: 1001 recurs after 0.75 s and 1002 after
        // 0.85 s.
        hero.PlaySpell(1001);
        PlayerLoop.Frame(0.5f);
        hero.PlaySpell(1002);
        PlayerLoop.Frame(0.25f);
        hero.PlaySpell(1001);
        PlayerLoop.Frame(0.6f);
        hero.PlaySpell(1002);

        // The result pairs the spell id with its shortest interval in milliseconds, so 1001's 0.75
        // s becomes 750.
        Assert.Equal(new[] { 1001, 750 }, hero.GetMinSpellByDic());
        hero.ResetSpellPlayDic();
        Assert.Null(hero.GetMinSpellByDic());
    }

    [Fact]
    public void ADeadTargetTakesNoMoreHits()
    {
        HKPlayerL player = AddPlayer(1, 30, 0, 500, Vector3.zero);
        HKSpriteMonsterL monster = AddMonster(0, 0, 100, new Vector3(0, 0, 1));
        var spell = new HKSpellDataL(new table_skill { id = 1001 }, player);
        // The monster is killed before the hit, so the hit must neither revive it nor be filed for
        // the server.
        monster.Dead();

        spell.CallInjuredFunction(spell.PackageAttackParams(player, monster));

        Assert.True(monster.IsDead());
        Assert.Empty(player.heroAttackPackageList);
    }

    [Fact]
    public void AKillingBlowKillsTheMonsterAndTheManagerDropsItAfterItsDeath()
    {
        HKPlayerL player = AddPlayer(1, 500, 0, 500, Vector3.zero);
        HKSpriteMonsterL monster = AddMonster(0, 0, 100, new Vector3(0, 0, 1));
        var spell = new HKSpellDataL(new table_skill { id = 1001 }, player);

        spell.CallInjuredFunction(spell.PackageAttackParams(player, monster));

        // 500 attack against 100 HP leaves exactly 0, not a negative value.
        Assert.Equal(0, monster.Data.HP);
        Assert.True(monster.IsDead());
        Assert.True(monster.IsDisableAction(HKSpriteDefine.HKDisableAction.SPELL));
        Assert.Same(monster, Manager.FindSpriteByLocalId(monster.LocalId));
        // The dead monster stays findable at first and is gone from the manager only after 25
        // frames of 0.1 s, i.e. 2.5 s.
        for (int i = 0; i < 25; i++)
        {
            PlayerLoop.Frame(0.1f);
        }
        Assert.Null(Manager.FindSpriteByLocalId(monster.LocalId));
    }

    [Fact]
    public void AHitWithKnockbackPushesTheTargetAlongTheHitForItsDuration()
    {
        HKPlayerL player = AddPlayer(1, 30, 0, 500, Vector3.zero);
        HKSpriteMonsterL monster = AddMonster(0, 0, 100, new Vector3(0, 0, 1));
        var spell = new HKSpellDataL(new table_skill { id = 1001 }, player);
        HKAttackParams hit = spell.PackageAttackParams(player, monster);
        // Speed 20 for 0.3 s pushes 6 units, away from the attacker at the origin.
        hit.hitBackDuration = 0.3f;
        hit.hitBackSpeed = 20f;

        spell.CallInjuredFunction(hit);
        for (int i = 0; i < 10; i++)
        {
            PlayerLoop.Frame(0.1f);
        }

        // From z = 1 plus the 6-unit push gives 7; ten 0.1 s frames outlast the 0.3 s push, and x
        // stays 0 because the hit runs straight along z.
        Assert.Equal(7f, monster.HKTransform.position.z, 3);
        Assert.Equal(0f, monster.HKTransform.position.x, 3);
    }

    [Fact]
    public void TheAiHearsTheFirstHitAndItsDeadActionsRunOnDeath()
    {
        HKPlayerL player = AddPlayer(1, 60, 0, 500, Vector3.zero);
        HKSpriteMonsterL monster = AddMonster(0, 0, 100, new Vector3(0, 0, 1));
        monster.Behavior = new HKAi_Behavior(monster);
        monster.Behavior.Enter();
        int heard = 0;
        bool dead = false;
        // The handler counts hits taken and fires when that count reaches 1.
        monster.Behavior.GetPerceptionNode(HKAiPerceptionNode.PerceptionType.被攻击次数).AddEvent(1, () => heard++);
        monster.Behavior.DeadActions.Add(() => dead = true);
        var spell = new HKSpellDataL(new table_skill { id = 1001 }, player);

        PlayerLoop.Frame(0.1f);
        Assert.Equal(0, heard);
        // 60 attack takes the first hit to 40 HP, and the second one kills.
        spell.CallInjuredFunction(spell.PackageAttackParams(player, monster));
        PlayerLoop.Frame(0.1f);
        spell.CallInjuredFunction(spell.PackageAttackParams(player, monster));
        PlayerLoop.Frame(0.1f);

        // heard stays 1 after two hits: the event fires on reaching one hit, not on each hit, and
        // the frame before any hit raises nothing.
        Assert.Equal(1, heard);
        Assert.True(dead);
    }

    [Fact]
    public void AnInvincibleSpriteLosesNoHP()
    {
        HKPlayerL player = AddPlayer(1, 30, 0, 500, Vector3.zero);
        HKSpriteMonsterL monster = AddMonster(0, 0, 100, new Vector3(0, 0, 1));
        var spell = new HKSpellDataL(new table_skill { id = 1001 }, player);
        // While this state is on, the hit takes no HP; once it is removed, the same hit takes 30.
        monster.AddDisableAction(HKSpriteStateDisableActionDefine.SpellStart_WuDi);

        spell.CallInjuredFunction(spell.PackageAttackParams(player, monster));
        Assert.Equal(100, monster.Data.HP);

        monster.RemoveDisableAction(HKSpriteStateDisableActionDefine.SpellStart_WuDi);
        spell.CallInjuredFunction(spell.PackageAttackParams(player, monster));
        Assert.Equal(70, monster.Data.HP);
    }

    [Fact]
    public void EnemiesAreFoundOnlyInTheConeAndNotAmongAllies()
    {
        HKPlayerL player = AddPlayer(1, 30, 0, 500, Vector3.zero);
        AddPlayer(3, 0, 0, 500, new Vector3(0, 0, 2));
        HKSpriteMonsterL inFront = AddMonster(0, 0, 100, new Vector3(0, 0, 3));
        AddMonster(0, 0, 100, new Vector3(0, 0, -3));
        AddMonster(0, 0, 100, new Vector3(0, 0, 9));

        // Radius 5 and 90 degrees around the player's facing: the ally at z 2 is skipped by power,
        // the monster at z -3 is behind and the one at z 9 is out of range.
        var found = Manager.FindSpritesByTransform(player.HKTransform, 5, 90, player, HKSpriteDefine.HKSpritePower.Enemy);

        Assert.Equal(new HKSpriteL[] { inFront }, found.ToArray());
    }

    [Fact]
    public void AFlatAttackBuffAddsItsAmountOnceAndTakesItBackWhenItEnds()
    {
        HKPlayerL player = AddPlayer(1, 30, 0, 500, Vector3.zero);
        var buff = new HKBuffProperty(new table_buff { id = 9201, name_i18n = "Might", parmams = "7|1|1|10", time_type = 3, continued_time = 3, interval_time = 0.5f });
        // The buff runs for 3 s with a 0.5 s interval, and it is added to the continue list by
        // hand so that it times out.
        buff.Execute(player, null);
        player.SpriteBuff.buffContinueList.Add(buff);

        for (int i = 0; i < 20; i++)
        {
            PlayerLoop.Frame(0.1f);
        }
        // After 2 s, four intervals have passed, yet attack is 30 raised by 10 only once.
        Assert.Equal(40, player.Data.attack);

        for (int i = 0; i < 20; i++)
        {
            PlayerLoop.Frame(0.1f);
        }
        // By 4 s the 3 s buff has ended, been taken off the list and its 10 returned.
        Assert.Empty(player.SpriteBuff.buffContinueList);
        Assert.Equal(30, player.Data.attack);
    }

    [Fact]
    public void ADropLandsAndIsPickedUpOnlyWhenTheHeroComesNear()
    {
        HKSingletonMonoBehaviour<HKSpriteDataManager>.GetInstance().AddSpirteData(new HKSpriteData { id = 9, HP = 500, hp_max = 500 });
        HKSpriteManager.heroId = 9;
        HKHeroL hero = Manager.HeroEnterMap(new Vector3(20, 0, 0));
        HKDroper picked = null;
        // The hero starts 20 units away, so the landed drop must wait idle rather than be picked
        // up at once.
        HKDroper drop = HKDroper.AddDrop(new[] { new table_item_model { id = 1311 } }, Vector3.zero, d => picked = d)[0];

        for (int i = 0; i < 10; i++)
        {
            PlayerLoop.Frame(0.1f);
        }
        Assert.Equal(HKDroper.ActionType.Idle, drop.currentActionType);
        Assert.Null(picked);

        // Moving the hero onto the drop is enough; the pickup callback runs within the next second
        // of frames.
        hero.HKTransform.position = drop.transform.position;
        for (int i = 0; i < 10; i++)
        {
            PlayerLoop.Frame(0.1f);
        }
        Assert.Same(drop, picked);
    }
}
