/*
 * Two tests summon monsters through the sprite manager by model id, in the city with the link
 * connected. The first checks the summoned monster's type, its name and HP from the data, which
 * monster's AI is enabled, and lookup by local id. It also checks that damage lowers HP and puts
 * the attacker in the target's hatred list, and that model id 4904 gives back null. The second
 * test sends a nested map of hits and reads back the encoded report the server gets.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// Monsters summoned by their model id (the monster model table's rows, HKSpriteData's columns
// included), each with its AI, and their hits reported to the server under their local ids.
[Collection("data")]
public class MonsterTests
{
    private static HKSpriteManager Sprites
    {
        get { return HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance(); }
    }

    [Fact]
    public void AMonsterSummonedByModelIdComesWithItsAi()
    {
        RunningGame.InCity();
        Link.Connect();
        HKSpriteMonsterL mother = Sprites.AddMonsterEnterMap(4901, new Vector3(2, 0, 0), Vector3.zero);
        HKSpriteMonsterL wolf = Sprites.AddMonsterEnterMap(4902, new Vector3(4, 0, 0), Vector3.zero);

        Assert.IsType<HKMonster_Mother>(mother);
        Assert.Equal("Brood Mother", mother.Data.m_name_i18n);
        Assert.Equal(800, mother.Data.HP);
        Assert.False(mother.Behavior.Enable);
        Assert.True(wolf.Behavior.Enable);
        Assert.Same(wolf, Sprites.FindSpriteByLocalId(wolf.LocalId));

        // 50 damage from the wolf: 800 − 50 leaves 750, and the wolf becomes the only hatred
        // entry.
        mother.InjuredDam(new HKAttackParams { source = wolf, target = mother, dam = new HKDamage.DamHandle { damNum = 50 } });
        Assert.Equal(750, mother.Data.HP);
        Assert.Equal(new HKSpriteL[] { wolf }, mother.Behavior.Hatred);

        Assert.Null(Sprites.AddMonsterEnterMap(4904, Vector3.zero, Vector3.zero));
        // Both sprites are removed so the shared sprite manager holds none of them for the
        // collection's next test.
        Sprites.RemoveSpriteL(mother, true);
        Sprites.RemoveSpriteL(wolf, true);
    }

    [Fact]
    public void AHitOnASummonedMonsterIsReportedUnderItsLocalId()
    {
        RunningGame.InCity();
        Link.Connect();
        HKSpriteMonsterL wolf = Sprites.AddMonsterEnterMap(4902, Vector3.zero, Vector3.zero);
        var hit = new HKAttackParams { target = wolf };
        // The outer key is 1001, the inner key is the wolf's data id, and the list holds the same
        // hit twice.
        var hits = new Dictionary<int, Dictionary<int, List<HKAttackParams>>>
        {
            { 1001, new Dictionary<int, List<HKAttackParams>> { { wolf.Data.id, new List<HKAttackParams> { hit, hit } } } },
        };
        // Clearing here keeps the summon's traffic out of the request Expect reads next.
        Link.Clear();

        HKRequestManager.getInstance().reqAttackHurtDelaySend(hits, false);

        // The report reads, in order: byte 1, int 1001, byte 1, byte 2, the wolf's string local id
        // parsed to an int, and byte 2.
        Link.Request report = Link.Expect(100921);
        Assert.Equal(1, report.ReadByte());
        Assert.Equal(1001, report.ReadInt());
        Assert.Equal(1, report.ReadByte());
        Assert.Equal(2, report.ReadByte());
        Assert.Equal(int.Parse(wolf.LocalId), report.ReadInt());
        Assert.Equal(2, report.ReadByte());
        Sprites.RemoveSpriteL(wolf, true);
    }
}
