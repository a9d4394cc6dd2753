using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// Drop setup for one monster type, with probability entries and weight entries kept in separate
/// lists.
/// </summary>
public class HKShiLianRandomDrop
{
    public enum MonsterType
    {
        putong=1,//普通怪物
        jingying=2,//精英怪物
    }
    public MonsterType CurrMonsterType;
    /// <summary>
    /// 掉落概率的list容器
    /// </summary>
    public List<HKShiLianRandomDropModel> DropGailvList = new List<HKShiLianRandomDropModel>();
    /// <summary>
    /// 掉落权重的list容器
    /// </summary>
    public List<HKShiLianRandomDropModel> DropQuanzhongList = new List<HKShiLianRandomDropModel>();
    /// <summary>
    /// 权重种类
    /// </summary>
    public  int QuanzhongNum;
}
/// <summary>
/// One drop entry; the same Probability field is used whether the entry sits in the probability
/// list or the weight list.
/// </summary>
public class HKShiLianRandomDropModel {
   public int Probability;
    /// <summary>
    /// 掉落物的id
    /// </summary>
    public int DropGoodId;
    /// <summary>
    /// 掉落物的数量
    /// </summary>
    public int DropNum;
}
