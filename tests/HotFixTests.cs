using System;
using System.IO;
using UnityEngine;
using Xunit;

// The Lua hot-fix: the first scene's object (HKAppBootstrap) loads lua_main from the run's
// XLuaHotfix folder when it wakes. The running game has started once already, so a test puts its
// lua_main in place and wakes another first-scene object, as the next load of that scene would; it
// takes the object away before it starts, since a later start sends the game back to the login state.
[Collection("data")]
public class HotFixTests
{
    private static string PatchFile
    {
        get { return Application.dataPath + "/../XLuaHotfix/lua_main.lua.bytes"; }
    }

    // Wakes a first-scene object with this lua_main in place; gives what the game reported as errors.
    private static string WakeBootstrapWith(string patch)
    {
        Assert.Contains("HKAppLoginState", RunningGame.Log);
        Directory.CreateDirectory(Path.GetDirectoryName(PatchFile));
        File.WriteAllText(PatchFile, patch);
        TextWriter console = Console.Error;
        StringWriter errors = new StringWriter();
        Console.SetError(errors);
        try
        {
            GameObject boot = new GameObject("HKAppBootstrap");
            boot.AddComponent<HKAppBootstrap>();
            UnityEngine.Object.DestroyImmediate(boot);
        }
        finally
        {
            Console.SetError(console);
            File.Delete(PatchFile);
        }
        return errors.ToString();
    }

    [Fact]
    public void APatchLoadedAtTheStartReplacesTheMethodAndRepliesStillReachTheirParsers()
    {
        WakeBootstrapWith("xlua.hotfix(CS.HKEquipPosition, 'GetGemSlotByIndex', function(self, index) return index * 100 end)");
        HKEquipPosition position = new HKEquipPosition();
        position.gem_slot_3 = 7;
        try
        {
            Assert.Equal(300, position.GetGemSlotByIndex(3));
            Assert.Equal(200, position.GetGemSlotByIndex(2));

            // While a patch runs, each reply first asks the hot-fix item, which has no script here.
            Link.Connect();
            HKRandom.Init(7);
            Link.Send(100013, "1300123abcdef");
            short fromReply = HKRandom.NextShort();
            HKRandom.Init(123);
            Assert.Equal(HKRandom.NextShort(), fromReply);
        }
        finally
        {
            HKSingletonMonoBehaviour<HKHotFixManager>.GetInstance().env.DoString("xlua.hotfix(CS.HKEquipPosition, 'GetGemSlotByIndex', nil)");
        }
        Assert.Equal(7, position.GetGemSlotByIndex(3));
    }

    [Fact]
    public void APatchWithALuaErrorIsReportedAndTheGameGoesOn()
    {
        XLua.LuaEnv before = HKSingletonMonoBehaviour<HKHotFixManager>.GetInstance().env;

        string errors = WakeBootstrapWith("xlua.hotfix(CS.HKEquipPosition, 'GetGemSlotByIndex', function(self, index) return index * end)");

        Assert.Contains("error loading module 'lua_main'", errors);
        Assert.Contains("unexpected symbol near 'end'", errors);
        Link.Frames(5);
        Assert.Same(before, HKSingletonMonoBehaviour<HKHotFixManager>.GetInstance().env);
        HKEquipPosition position = new HKEquipPosition();
        position.gem_slot_3 = 7;
        Assert.Equal(7, position.GetGemSlotByIndex(3));
    }
}
