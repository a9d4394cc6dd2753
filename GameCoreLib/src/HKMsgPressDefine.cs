using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;

/// <summary>
/// Which parser reads which server command. Each parser is a class whose name carries its
/// six-digit command id (C100013_TokyoHot, C_104301_GuildMercenHunList, GuildFight_109801_Back)
/// and that has a static parseData(); init finds them all in this assembly.
/// </summary>
public class HKMsgPressDefine
{
    private static HKMsgPressDefine instance;

    public static Dictionary<int, HKHixFixPressHandler> cmmdMap = new Dictionary<int, HKHixFixPressHandler>();

    /// <summary>
    /// The hot-fix script's item, asked first for a command's parser through its getMsgPress;
    /// used only while HKHotFixManager holds a Lua env, and made when first asked. The script's
    /// class name is a guess: no class of that name is built, so the item answers null and the
    /// parsers init finds read the reply.
    /// </summary>
    public HKHotFixItem hotFixItem
    {
        get
        {
            if (hotFix == null)
            {
                hotFix = new HKHotFixItem("HKMsgPressDefineHotFix", typeof(HKMsgPressDefine), this);
            }
            return hotFix;
        }
    }

    private HKHotFixItem hotFix;

    private static readonly Regex CommandIdInName = new Regex(@"(?<![0-9])([0-9]{6})(?![0-9])");

    public static HKMsgPressDefine getInstance()
    {
        if (instance == null)
        {
            instance = new HKMsgPressDefine();
        }
        return instance;
    }

    public void init()
    {
        foreach (Type type in typeof(HKMsgPressDefine).Assembly.GetTypes())
        {
            Match match = CommandIdInName.Match(type.Name);
            if (!match.Success)
            {
                continue;
            }
            MethodInfo parse = type.GetMethod("parseData", BindingFlags.Public | BindingFlags.Static, null, Type.EmptyTypes, null);
            if (parse == null)
            {
                continue;
            }
            int cmd = int.Parse(match.Groups[1].Value);
            Action press = (Action)Delegate.CreateDelegate(typeof(Action), parse);
            cmmdMap[cmd] = new HKHixFixPressHandler(cmd, press);
        }
    }

    /// <summary>
    /// The parser of the command, or null when no class names it.
    /// </summary>
    public HKHixFixPressHandler getMsgPress(int _cmd)
    {
        HKHixFixPressHandler handler;
        cmmdMap.TryGetValue(_cmd, out handler);
        return handler;
    }
}
