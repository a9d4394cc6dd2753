/*
 * Converts a mount config row's five stat fields into one integer power score by weighting each
 * stat with an exchange_value from the power config table and summing the results. The two
 * GetPower overloads apply the same formula, one to model rows and one to skin rows, so a change
 * to the weights or config ids must be made in both.
 */
using UnityEngine;

public class HKRareMountDefine
{
    /// <summary>
    /// 坐骑战斗力计算公式 同坐骑赋灵机制
    /// </summary>
    public static int GetPower(table_zuoqi_model _currData)
    {
        // Each stat is scaled by the exchange_value of a fixed power config entry: hp uses entry
        // 1, atk 7, def 8, hurt_up 12 and hurt_down 11.
        float hp = _currData.hp * DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance().GeTablePowerConfigModel(1).exchange_value;
        float atk = _currData.atk * DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance().GeTablePowerConfigModel(7).exchange_value;
        float def = _currData.def * DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance().GeTablePowerConfigModel(8).exchange_value;
        float hurt_up = _currData.hurt_up * DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance().GeTablePowerConfigModel(12).exchange_value;
        float hurt_down = _currData.hurt_down * DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance().GeTablePowerConfigModel(11).exchange_value;
        // The float sum is truncated toward zero, e.g. 50 + 20.9 + 0 + 0 + 0 = 70.9 gives 70.
        int lastPower = (int)(hp + atk + def + hurt_up + hurt_down);
        return lastPower;
    }
    /// <summary>
    /// 坐骑特殊战斗力计算
    /// </summary>
    public static int GetPower(table_zuoqi_skin _currData)
    {
        // Same weights and config entries as the model overload above.
        float hp = _currData.hp * DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance().GeTablePowerConfigModel(1).exchange_value;
        float atk = _currData.atk * DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance().GeTablePowerConfigModel(7).exchange_value;
        float def = _currData.def * DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance().GeTablePowerConfigModel(8).exchange_value;
        float hurt_up = _currData.hurt_up * DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance().GeTablePowerConfigModel(12).exchange_value;
        float hurt_down = _currData.hurt_down * DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance().GeTablePowerConfigModel(11).exchange_value;
        int lastPower = (int)(hp + atk + def + hurt_up + hurt_down);
        return lastPower;
    }
}
