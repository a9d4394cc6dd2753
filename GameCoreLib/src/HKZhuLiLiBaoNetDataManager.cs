/*
 * A singleton that holds the gift shop's public state fields. The shop view's SetData reads the
 * current round and day from it.
 */
using System.Collections.Generic;


public class HKZhuLiLiBaoNetDataManager : HKSingletonMonoBehaviour<HKZhuLiLiBaoNetDataManager>
{
    public  List<int>           m_buyItemIdList     = new List<int>();  //已经购买的id
    public int                  m_roundNum;     //当前轮
    public int                  m_dayNum;     //当前天
    public int                  m_surplusTime;     //刷新剩余时间
}
