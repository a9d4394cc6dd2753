using System;
using System.Collections.Generic;

/// <summary>
/// 表格描述:物品产出表
/// 数据来源:表格导出generate
/// </summary>
[Serializable]
public class table_access_way : HKDataModelInterface
{
    /// <summary>
    /// 编号Key(服务器数据表)
    /// 表格原始列名:id
    /// </summary>
    public int id;

    /// <summary>
    /// guanqia(服务器数据表)
    /// 表格原始列名:guanqia
    /// </summary>
    public string guanqia;

    /// <summary>
    /// shilianzhidi(服务器数据表)
    /// 表格原始列名:shilianzhidi
    /// </summary>
    public int shilianzhidi;

    /// <summary>
    /// shop(服务器数据表)
    /// 表格原始列名:shop
    /// </summary>
    public int shop;

    /// <summary>
    /// shop_guild(服务器数据表)
    /// 表格原始列名:shop_guild
    /// </summary>
    public int shop_guild;

    /// <summary>
    /// anyingdilao(服务器数据表)
    /// 表格原始列名:anyingdilao
    /// </summary>
    public int anyingdilao;

    /// <summary>
    /// meiluomishi(服务器数据表)
    /// 表格原始列名:meiluomishi
    /// </summary>
    public int meiluomishi;

    //! 通用副本列表
    private List<int> instanceIds = new List<int>();
    /// <summary>
    /// 勇者战榜
    /// </summary>
    public int zhanbeiwuzi;
    /// <summary>
    /// 竞技场
    /// </summary>
    public int shop_jingjichang;
    /// <summary>
    /// 泰坦远征
    /// </summary>
    public int taitanyuanzheng;

    /// <summary>
    /// 炼狱秘境
    /// </summary>
    public int lianyumijing;
    /// <summary>
    /// 祭坛
    /// </summary>
    public int jitan;
    /// <summary>
    /// 全部主线关卡
    /// </summary>
    public int allguanqia;
    /// <summary>
    /// 末日之劫
    /// </summary>
    public int doom;
    /// <summary>
    /// Appends the '|'-separated ids in guanqia, so calling it twice duplicates them. An empty
    /// value or "0" means none. A non-numeric part is logged and skipped while the rest are kept.
    /// For example, "101|102|x" gives 101 and 102 plus one error.
    /// </summary>
    public void GetInstanceIdList()
    {
        if (string.IsNullOrEmpty(guanqia) || guanqia == "0")
        {
            return;
        }
        string[] vs = guanqia.Split('|');
        int divalue = 0;
        foreach (string s in vs)
        {
            if(int.TryParse(s, out divalue))
            {
                instanceIds.Add(divalue);
            }
            else
            {
                HKDebug.Error("物品产出表数据id:" + id + "配置了错误的副本产出:" + guanqia);
            }
        }
    }

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
