/*
 * Plain row data for the fight-over item; guildNames starts as an empty list.
 */
using System.Collections.Generic;
using XLua;

[Hotfix]
public class HKUIGuildFightOverItemModel
{
    public HKGuildDefine.FightType currType;
    public string vectory;
    public List<string> guildNames = new List<string>();
    public string fail;
}
