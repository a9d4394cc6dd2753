/*
 * Decodes the guild fight activity status message and routes it to HKRequestGuildFightManager. A
 * timestamp is read and turned into a short date label, then a state byte picks one of three
 * payload layouts. Before the event opens it carries guild lists per fight type, while rounds run
 * it carries pairings and winners per fight type, and once the second round ends it carries final
 * results. Each branch builds a dictionary keyed by fight type and passes it, with the date label,
 * to the matching manager setter. States outside these cases read nothing further and call no
 * setter.
 */
using System;
using System.Collections.Generic;
using XLua;
using UnityEngine;
using VelbeLio;

[Hotfix]
[LuaCallCSharp]
public class GuildFight_109801_Back {
    public static void parseData()
    {
        // The timestamp precedes the state byte on the wire, so it is read and formatted before
        // the branch is known.
        long _activityTime = HKNetWorkMessageBack.ReadLong();
        string acTime = GetActivityStr(_activityTime);
        HKGuildDefine.FightActivityState state = (HKGuildDefine.FightActivityState)HKNetWorkMessageBack.ReadByte();
        switch (state)
        {
            case HKGuildDefine.FightActivityState.NoOpen:
                Dictionary<HKGuildDefine.FightType, List<string>> guildDic = new Dictionary<HKGuildDefine.FightType, List<string>>();
                int dataCount = HKNetWorkMessageBack.ReadByte();
                List<string> _list = new List<string>();
                for (int i = 0; i < dataCount; i++)
                {
                    // A fresh list per type is needed because the dictionary keeps the reference;
                    // reusing one list would give every type the same names.
                    _list = new List<string>();
                    HKGuildDefine.FightType _type = (HKGuildDefine.FightType)HKNetWorkMessageBack.ReadByte();
                    int guildCount = HKNetWorkMessageBack.ReadByte();
                    for (int j = 0; j < guildCount; j++)
                    {
                        _list.Add(HKNetWorkMessageBack.ReadString());
                    }
                    // Add throws if the same fight type arrives twice in one message.
                    guildDic.Add(_type, _list);
                }
                // The notice flag follows all type entries, so it can only be read after the loop.
                bool _notice = HKNetWorkMessageBack.ReadByte() == 1;
                HKRequestGuildFightManager.SetPreviewUIData(_notice, acTime, guildDic);
                break;
            case HKGuildDefine.FightActivityState.FirstGroup:
            case HKGuildDefine.FightActivityState.FirstGroupStart:
            case HKGuildDefine.FightActivityState.FirstGroupEnd:
            case HKGuildDefine.FightActivityState.SecondStart:
                Dictionary<HKGuildDefine.FightType, HKUIGuildFightingItemModel> fightingDic = new Dictionary<HKGuildDefine.FightType, HKUIGuildFightingItemModel>();
                int dataCount1 = HKNetWorkMessageBack.ReadByte();
                for (int i1 = 0; i1 < dataCount1; i1++)
                {
                    HKGuildDefine.FightType _type = (HKGuildDefine.FightType)HKNetWorkMessageBack.ReadByte();
                    int seasonCount = HKNetWorkMessageBack.ReadByte();
                    for (int j1 = 0; j1 < seasonCount; j1++)
                    {
                        // The first season entry for a type fills guildName1, guildName2 and
                        // vectoryGuildName1, and every later entry for that type fills guildName3,
                        // guildName4 and vectoryGuildName2, so a third entry overwrites the second
                        // one's values.
                        if (!fightingDic.ContainsKey(_type))
                        {
                            HKUIGuildFightingItemModel _itemM = new HKUIGuildFightingItemModel();
                            _itemM.currType = _type;
                            int guildCount = HKNetWorkMessageBack.ReadByte();
                            for (int j = 0; j < guildCount; j++)
                            {
                                // Index 0 goes to the first name field and every later index to
                                // the second, so with three guilds the third name overwrites the
                                // second.
                                if (j == 0)
                                {
                                    _itemM.guildName1 = HKNetWorkMessageBack.ReadString();
                                }
                                else {
                                    _itemM.guildName2 = HKNetWorkMessageBack.ReadString();
                                }
                            }
                            // The winner string is read even when guildCount is zero, which keeps
                            // the stream aligned.
                            _itemM.vectoryGuildName1 = HKNetWorkMessageBack.ReadString();
                            fightingDic.Add(_type,_itemM);
                        }
                        else {
                            HKUIGuildFightingItemModel _itemM = fightingDic[_type];
                            int guildCount = HKNetWorkMessageBack.ReadByte();
                            for (int j = 0; j < guildCount; j++)
                            {
                                if (j == 0)
                                {
                                    _itemM.guildName3 = HKNetWorkMessageBack.ReadString();
                                }
                                else
                                {
                                    _itemM.guildName4 = HKNetWorkMessageBack.ReadString();
                                }
                            }
                            _itemM.vectoryGuildName2 = HKNetWorkMessageBack.ReadString();
                        }
                    }

                }
                HKRequestGuildFightManager.SetFightingData(acTime,state, fightingDic);
                break;
            case HKGuildDefine.FightActivityState.SecondEnd:
                Dictionary<HKGuildDefine.FightType, HKUIGuildFightOverItemModel> fightOverDic = new Dictionary<HKGuildDefine.FightType, HKUIGuildFightOverItemModel>();
                int dataCount2 = HKNetWorkMessageBack.ReadByte();
                for (int i1 = 0; i1 < dataCount2; i1++)
                {
                    HKGuildDefine.FightType _type = (HKGuildDefine.FightType)HKNetWorkMessageBack.ReadByte();
                    HKUIGuildFightOverItemModel _item = new HKUIGuildFightOverItemModel();
                    _item.currType = _type;
                    int guildCount = HKNetWorkMessageBack.ReadByte();
                    for (int j = 0; j < guildCount; j++)
                    {
                        string _guildName = HKNetWorkMessageBack.ReadString();
                        _item.guildNames.Add(_guildName);
                    }
                    // The victor and loser come after the name list, and removing them leaves only
                    // the other guilds. For example, names A, B and C with victor A and loser B
                    // leave [C]. Remove drops only the first match, and empty strings are skipped.
                    _item.vectory = HKNetWorkMessageBack.ReadString();
                    _item.fail = HKNetWorkMessageBack.ReadString();
                    if (!string.IsNullOrEmpty(_item.vectory))
                    {
                        _item.guildNames.Remove(_item.vectory);
                    }
                    if (!string.IsNullOrEmpty(_item.fail))
                    {
                        _item.guildNames.Remove(_item.fail);
                    }
                    fightOverDic.Add(_type, _item);
                }
                // One overall winner follows all the type entries.
                string finalVectory = HKNetWorkMessageBack.ReadString();
                HKRequestGuildFightManager.SetFightOverData(acTime,finalVectory, fightOverDic);
                break;
        }
    }

    /// <summary>
    /// Converts the Java-style timestamp through CommonTools and formats it as month/day plus the
    /// English DayOfWeek name, so a Tuesday, March 7 gives "3/7 (Tuesday)". Month and day have no
    /// zero padding.
    /// </summary>
    private static string GetActivityStr(long _activityTime)
    {
        DateTime dt = CommonTools.GetDateTimeByJavaTime(_activityTime);
        string monthStr = string.Format("{0:M}", dt);
        string weekStr = dt.DayOfWeek.ToString();
        return string.Format("{0}/{1} ({2})", dt.Month, dt.Day, weekStr);
    }
    /// <summary>
    /// Returns the same English day name for each of the seven DayOfWeek names, and an empty string
    /// for any other input, including null.
    /// </summary>
    private static string GetWeekStr(string _dt)
    {
        string _res = string.Empty;
        switch (_dt)
        {
            case "Sunday":
                _res = "Sunday";
                break;
            case "Monday":
                _res = "Monday";
                break;
            case "Tuesday":
                _res = "Tuesday";
                break;
            case "Wednesday":
                _res = "Wednesday";
                break;
            case "Thursday":
                _res = "Thursday";
                break;
            case "Friday":
                _res = "Friday";
                break;
            case "Saturday":
                _res = "Saturday";
                break;
        }
        return _res;
    }
}
