/*
 * Checks whether a lottery item stands for a mercenary the player already has. It uses the shared
 * item, mercenary and recruit managers to answer. TheMercenIsHas also stores the looked-up
 * mercenary model in _mercenModel as a side effect.
 */
using System;
using GameCoreLib;

public class EquipLotteryModel
{
    //装备抽奖表
    public table_equip_lottery TableEquipLotteryData;
    public table_item_model itemDataBase;

    //翅膀抽奖表
    public table_wing_lottery WingData;

    //佣兵
    public table_mercen_lottery _mercenData;
    public table_mercen_model _mercenModel;

    //物品Id
    public int itemId;
    // 物品num
    public int itemNum;

    //是否是作为展示用的物品
    public int is_show;


    /// <summary>
    /// 佣兵已经存在
    /// </summary>
    /// <returns></returns>
    public bool TheMercenIsHas()
    {

        if(itemDataBase != null)
        {

            // Only kind 19 items are checked. Any other kind, or a null itemDataBase, gives false.
            if (itemDataBase.kind == 19)      //使用物品
            {
                table_mercen_model mercenModel = null;
                // kind_param must be exactly "type#quality". For example, "3#2" gives type 3 and
                // quality 2. Any other part count returns false before any lookup.
                string[] strArr = itemDataBase.kind_param.Split('#');
                if (strArr.Length == 2)
                {
                    int type = int.Parse(strArr[0]);
                    int quality = int.Parse(strArr[1]);

                    mercenModel = DataBaseManager<HKMercenModelManager, table_mercen_model>.GetInstance().GetMercenSpellModel(type, quality);
                    _mercenModel = mercenModel;
                }
                else
                {
                    return false;
                }

                // The answer is whatever the recruit manager reports for this model's id.
                var isIn = HKSingletonMonoBehaviour<HKMercenRecruitManager>.GetInstance().GetMercenBaseDataById( mercenModel.id);
                
                return isIn == true? true:false;
            }
            else
            {
                return false;
            }
        }
        return false;
    }
}
