/*
 * Plain data holders for world boss fights. HKFightDamInfo holds one player's damage total, damage
 * share and rank. HKGradeItem holds one player's settlement row, with class, level, rewards and
 * the killer flag.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using System.Xml.Serialization;

namespace HKWorldBossDefine
{
    public class HKFightDamInfo
    {
        public string Name;
        public int ranking;
        public int DamNum;
        public float DamRadio;
    }

    public class HKGradeItem
    {
        public string Name;
        public HKSpriteDefine.HKPlayerState Occ;
        public int Lv;
        public int DamNum;
        public float DamRadio;
        /// <summary>
        /// Starts as an empty list, so Items.Count is 0 when the server sends no items.
        /// </summary>
        public List<KeyValuePair<int, int>> Items = new List<KeyValuePair<int, int>>();
        public bool IsEndKiller;
        public int Exp;
        public int Coin;
        public int JiFen;
    }
}
