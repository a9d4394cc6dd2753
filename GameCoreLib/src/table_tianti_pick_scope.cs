using System;

/// <summary>
/// One ladder challenge row: a rank range, five position ranges, and rewards for success and
/// failure.
/// </summary>
[Serializable]
public class table_tianti_pick_scope : HKDataModelInterface
{
    //id
    public int id;
    //申请战队排名_1
    public int rank_min;
    //申请战队排名上限_1
    public int rank_max;
    //1号区域
    public int pos_1;
    //2号区域_1
    public int pos_2_min;
    //2号区域上限_1
    public int pos_2_max;
    //3号区域_1
    public int pos_3_min;
    //3号区域上限_1
    public int pos_3_max;
    //4号区域_1
    public int pos_4_min;
    //4号区域上限_1
    public int pos_4_max;
    //5号区域_1
    public int pos_5_min;
    //5号区域上限_1
    public int pos_5_max;
    //成功获取钻石_1
    public int succ_gold;
    //成功获取荣誉_1
    public int succ_honor;
    //成功更新天梯时的称号积分_1
    public int succ_score_juewei;
    //成功更新天梯时的称号积分2_1
    public int succ_coin_juewei;
    //失败获取钻石_1
    public int faile_gold;
    //失败更新天梯时的称号积分_1
    public int faile_score_juewei;
    //失败更新天梯时的称号积分2_1
    public int faile_coin_juewei;
    //失败获取荣誉_1
    public int faile_honor;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
