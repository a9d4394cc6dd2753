/*
 * Rebuilds the map for a new room from the server reply. It reads a level byte and a '|'-separated
 * list of trigger ids, turning each entry that parses as an int into a node. It then resets and
 * re-initialises the manager, highlights trap 7 and turns the piece toward it. Finally it moves
 * the piece there and loads a trap chosen by room level once the move completes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 申请去下一个房间返回协议
/// 
/// -----------协议内容--------------
/// 101606   申请去下一个房间返回 
/// 
/// 1	Byte	当前房间号			1-6
/// 2	String	新房间的配置表		数字，里面存1-30的数字，标记登塔类型，例如: 18|18|18|18|18|18|18|18|18|18|2|2|3|4|5|6|6|6|6|6
/// </summary>
public class C101606_ApplayNextRoomBack
{
    /// <summary>
    /// 注册本协议的解析
    /// </summary>
    public static void parseData()
    {
        HKDebug.Log("下一个房间配置服务器返回了","g", "HKDEBUG");
        var map = HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().Map;
        var _roomLevel = VelbeLio.HKNetWorkMessageBack.ReadByte();
        // The list is cleared before parsing so it holds only this reply's entries.
        map.Nodes.Clear();
        var str = VelbeLio.HKNetWorkMessageBack.ReadString();
        var strformats = str.Split('|');
        if (strformats.Length == 0)
        {
            HKDebug.Error("阿杰傻逼，返回的奎罗米特地图节点信息不对.信息是：" + str, "HKDEBUG");
        }
        else
        {
            for (int i = 0; i < strformats.Length; i++)
            {
                var node = new QueRomitTriggerNode();
                // Index is the entry's position in the string even if an earlier entry failed to
                // parse. For example, "4|x|6" yields nodes with Index 0 and 2.
                node.Index = i;
                if (!int.TryParse(strformats[i], out node.TriggerId))
                {
                    HKDebug.Error("阿杰傻逼，返回的奎罗米特地图节点信息不对.信息是：" + str, "HKDEBUG");
                }
                else
                {
                    map.Nodes.Add(node);
                }
            }
        }

        // ReSet runs before the new index and level are stored, and Init runs after them, so Init
        // is called with both already set on the map.
        HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().ReSet();
        map.CurrentIndex = 0;
        map.CurrentRoomLevel = _roomLevel;
        HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().Init();
        // Traps must hold at least eight entries once Init has run.
        var targetPoint = HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().Traps[7].gameObject;
        HKSingletonMonoBehaviour<HKShaderManager>.GetInstance().ChangeGameobjectShader(targetPoint, HKShaderDefine.HKShaderType.Hightlight);
        HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().CurrentPiece.transform.LookAt(targetPoint.transform);

        var poit = new List<Vector3>();
        poit.Add(HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().Traps[7].gameObject.transform.position);
        HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().MovePice(poit, () =>
        {
            // The callback reads CurrentRoomLevel when the move finishes. Level 2 loads trap 4 and
            // level 3 loads trap 13, up to level 6, which loads trap 16. Level 1 or any level
            // outside 2–6 loads nothing.
            switch (map.CurrentRoomLevel-1)
            {
                case 1:
                    HKGuanQiaPlay.LordTrap(4);
                    break;
                case 2:
                    HKGuanQiaPlay.LordTrap(13);
                    break;
                case 3:
                    HKGuanQiaPlay.LordTrap(14);
                    break;
                case 4:
                    HKGuanQiaPlay.LordTrap(15);
                    break;
                case 5:
                    HKGuanQiaPlay.LordTrap(16);
                    break;
            }
        }, 1f);
    }
}
