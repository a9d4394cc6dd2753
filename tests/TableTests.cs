/*
 * Builds the one SQLite data file shared by every test in the "data" collection, then checks that
 * table rows are read back correctly. DataFileFixture deletes the file, creates a table for each
 * row type in the game's data assembly, and fills it with rows from many test classes through a
 * single connection. DataCollection attaches that fixture to the collection and turns off parallel
 * runs, so the file is built once before any test in the collection starts. TableTests then checks
 * the name-to-type map, the game's table manager loaded at start-up, and how AppDBSqlComponent
 * maps columns, escapes, nulls and empty results.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GameCoreLib;
using Microsoft.Data.Sqlite;
using UnityEngine;
using Xunit;

// The game reads one data file through one SQLite connection (SQLiteDB.Instance), so the file is
// made once, with the rows of every test, before the first of them runs.
public class DataFileFixture
{
    /// <summary>
    /// Combines the streaming-assets folder with AllDataFile.FileName, so the fixture writes the
    /// file at the location the running game reads from.
    /// </summary>
    public static readonly string Path = System.IO.Path.Combine(Application.streamingAssetsPath, AllDataFile.FileName);

    public DataFileFixture()
    {
        // Deleting first stops rows from an earlier run piling up; File.Delete does nothing if the
        // file is absent.
        File.Delete(Path);
        // The tables must exist before the inserts below, so Make runs before the connection is
        // opened.
        AllDataFile.Make(Path, typeof(HKDataModelInterface).Assembly);
        // With Pooling off, disposing the connection really closes the file, so no pooled handle
        // stays attached to it.
        using (SqliteConnection c = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = Path, Pooling = false }.ToString()))
        {
            c.Open();
            // The C# literal "a\\nb" stores a backslash followed by n, which
            // BackslashNInTextBecomesALineBreak expects to read back as "a", a line break, then
            // "b".
            Insert(c, 1, 3, "Star one", "a\\nb");
            // Two rows share id 2 (grades 5 and 9). The manager test expects keys {1, 2} with
            // Datas[2].stars_grade == 5, and the null-column test reads this grade-5 row.
            Insert(c, 2, 5, null, null);
            Insert(c, 2, 9, "second row with id 2", null);
            // Each helper adds its own tables' rows through this same open connection, because the
            // file is built only once for the whole collection.
            JoinRows.Insert(c);
            ItemRows.Insert(c);
            GrowthRows.Insert(c);
            SocialTests.AddRows(c);
            ArenaTests.AddRows(c);
            CommerceTests.AddRows(c);
            EntriesCommerceTests.AddRows(c);
            TeamRows.Insert(c);
            HudRows.Insert(c);
            InstanceTests.AddRows(c);
            CombatRows.Insert(c);
            SceneFightTests.AddRows(c);
            HeroStateTests.AddRows(c);
            EntriesGrowthTests.AddRows(c);
            AbyssTeamBagTests.AddRows(c);
            AbyssRecoveryTests.AddRows(c);
            MenuTests.AddRows(c);
            ReturningPlayerTests.AddRows(c);
            HubLayoutTests.AddRows(c);
            RowLayoutTests.AddRows(c);
            RivalLookSkillTests.AddRows(c);
            ModuleOpenTests.AddRows(c);
            ActivityTests.AddRows(c);
            ActivityHubTests.AddRows(c);
            MercenFormsTests.AddRows(c);
            LadderPreviewFormsTests.AddRows(c);
            HeroStateItemsCurrencyTests.AddRows(c);
            HeroStateFacilityTests.AddRows(c);
            RechargeStateTests.AddRows(c);
            FightActivityPushTests.AddRows(c);
            GiftFormsRedrawTests.AddRows(c);
            LairRaidTests.AddRows(c);
            ExitGradeTests.AddRows(c);
            FightMercenWeaponTests.AddRows(c);
            BagItemTimerTests.AddRows(c);
            SettingsBackCityTests.AddRows(c);
        }
    }

    /// <summary>
    /// A C# null can't be bound as a parameter value, so a null name or rewards is passed as
    /// DBNull.Value, which stores SQL NULL.
    /// </summary>
    private static void Insert(SqliteConnection c, int id, int grade, string name, string rewards)
    {
        using (SqliteCommand cmd = c.CreateCommand())
        {
            cmd.CommandText = "INSERT INTO stars_strengthen_model (id, stars_grade, name_i18n, rewards) VALUES ($id, $grade, $name, $rewards)";
            cmd.Parameters.AddWithValue("$id", id);
            cmd.Parameters.AddWithValue("$grade", grade);
            cmd.Parameters.AddWithValue("$name", (object)name ?? DBNull.Value);
            cmd.Parameters.AddWithValue("$rewards", (object)rewards ?? DBNull.Value);
            cmd.ExecuteNonQuery();
        }
    }
}

/// <summary>
/// ICollectionFixture makes DataFileFixture once for every class marked Collection("data").
/// DisableParallelization makes those tests run one at a time against the shared file.
/// </summary>
[CollectionDefinition("data", DisableParallelization = true)]
public class DataCollection : ICollectionFixture<DataFileFixture>
{
}

[Collection("data")]
public class TableTests
{
    /// <summary>
    /// Each test gets a new AppDBSqlComponent and calls Init on it before running any query.
    /// </summary>
    private static AppDBSqlComponent Database()
    {
        AppDBSqlComponent db = new AppDBSqlComponent();
        db.Init();
        return db;
    }

    [Fact]
    public void DataFileHasATableWithTheRowColumnsForEveryManager()
    {
        SortedDictionary<string, Type> tables = AllDataFile.Tables(typeof(HKDataModelInterface).Assembly);
        Assert.Equal(typeof(table_stars_strengthen_model), tables["stars_strengthen_model"]);
        Assert.Equal(typeof(table_item_model), tables["item_model"]);
        // Columns yields column-name/SQLite-type pairs, so an int field comes out as INTEGER.
        Assert.Contains(AllDataFile.Columns(typeof(table_item_model)), c => c.Key == "equipment_position" && c.Value == "INTEGER");
    }

    [Fact]
    public void TheStartingGameLoadsEachTableManagerFromTheDataFile()
    {
        // The log line shows the game reached its login state, which is after its managers loaded.
        Assert.Contains("HKAppLoginState", RunningGame.Log);
        HKtable_stars_strengthen_modelManager manager = HKtable_stars_strengthen_modelManager.GetInstance();
        // There are three rows but only two keys, because two rows share id 2.
        Assert.Equal(new[] { 1, 2 }, manager.Datas.Keys.OrderBy(id => id));
        Assert.Equal(5, manager.Datas[2].stars_grade);
        Assert.Equal("Star one", manager.GetDataInfo(3, 0).name_i18n);
    }

    [Fact]
    public void RowsAreMappedOntoTheRowClassByColumnName()
    {
        // Ordering by grade gives grades 3, 5, 9, so rows[0] is the id-1 row.
        List<table_stars_strengthen_model> rows = Database().QueryArray<table_stars_strengthen_model>("select * from stars_strengthen_model order by stars_grade");
        Assert.Equal(3, rows.Count);
        Assert.Equal(1, rows[0].id);
        Assert.Equal(3, rows[0].stars_grade);
        Assert.Equal("Star one", rows[0].name_i18n);
    }

    [Fact]
    public void BackslashNInTextBecomesALineBreak()
    {
        table_stars_strengthen_model row = Database().Query<table_stars_strengthen_model>("select * from stars_strengthen_model where id = 1");
        Assert.Equal("a\nb", row.rewards);
    }

    [Fact]
    public void NullColumnLeavesTheFieldAtItsDefault()
    {
        table_stars_strengthen_model row = Database().Query<table_stars_strengthen_model>("select * from stars_strengthen_model where stars_grade = 5");
        Assert.Null(row.name_i18n);
        // odds was never inserted, so the field stays at its default of 0.
        Assert.Equal(0, row.odds);
    }

    [Fact]
    public void QueryWithNoRowGivesNull()
    {
        // No row has id 404.
        Assert.Null(Database().Query<table_stars_strengthen_model>("select * from stars_strengthen_model where id = 404"));
    }
}
