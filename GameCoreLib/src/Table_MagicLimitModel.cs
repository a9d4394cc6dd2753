using System;

/// <summary>
/// 表格描述:图鉴属性极限数
/// 数据来源:表格导出generate
/// </summary>
[Serializable]
public class Table_MagicLimitModel : HKDataModelInterface
{
	/// <summary>
	/// 级别(服务器数据表)
	/// 表格原始列名:lv
	/// </summary>
	public int level;

	/// <summary> 最小生命 </summary>
	public int hp_min;

	/// <summary> 最大生命 </summary>
	public int hp_max;
	/// <summary> 最小攻击力 </summary>
	public int attack_min;

	/// <summary> 最大攻击力 </summary>
	public int attack_max;
	/// <summary> 最小防御力 </summary>
	public int defence_min;

	/// <summary> 最大防御力 </summary>
	public int defence_max;
	/// <summary> 最小全局CD </summary>
	public float turned_time_min;

	/// <summary> 最大全局CD </summary>
	public float turned_time_max;
	/// <summary> 最小暴击 </summary>
	public int crit_min;

	/// <summary> 最大暴击 </summary>
	public int crit_max;
	/// <summary> 最小暴击抗性 </summary>
	public int crit_resistance_min;

	/// <summary> 最大暴击抗性 </summary>
	public int crit_resistance_max;
	/// <summary> 最小增伤 </summary>
	public int hurt_add_min;

	/// <summary> 最大增伤 </summary>
	public int hurt_add_max;
	/// <summary> 最小减伤 </summary>
	public int hurt_red_min;

	/// <summary> 最大减伤 </summary>
	public int hurt_red_max;
	/// <summary> 最小光属性 </summary>
	public int element_light_min;

	/// <summary> 最大光属性 </summary>
	public int element_light_max;
	/// <summary> 最小火属性 </summary>
	public int element_fire_min;

	/// <summary> 最大火属性 </summary>
	public int element_fire_max;
	/// <summary> 最小风属性 </summary>
	public int element_wind_min;

	/// <summary> 最大风属性 </summary>
	public int element_wind_max;
	/// <summary> 最小雷属性 </summary>
	public int element_thunder_min;

	/// <summary> 最大雷属性 </summary>
	public int element_thunder_max;
	/// <summary> 最小毒属性 </summary>
	public int element_poison_min;

	/// <summary> 最大毒属性 </summary>
	public int element_poison_max;
	/// <summary> 最小冰属性 </summary>
	public int element_ice_min;

	/// <summary> 最大冰属性 </summary>
	public int element_ice_max;

	/// <summary>
	/// Maps an attribute key to this row's min and max. Both outputs start at 0, so keys with no
	/// case or an empty case yield 0 and 0. Ints and floats are widened to double.
	/// </summary>
	public void GetMagicLimit(int keyType, out double limitMax, out double limitMin)
	{
        limitMax = 0;
        limitMin = 0;
		switch (keyType)
		{
			//HP
			case 1:
			{
				limitMax = hp_max;
                limitMin = hp_min;
                break;
			}
			//HP恢复
			case 2:
			{
				// Key 2 reuses the HP range rather than a column of its own.
				limitMax = hp_max;
                limitMin = hp_min;
                break;
			}
			//自由回合时间
			case 999998:
			{
                // Key 999998 reads the float turned_time columns.
                limitMax = turned_time_max;
                limitMin = turned_time_min;
                break;
			}
			//攻击速度
			case 5:
			{
				
				break;
			}
			//移动速度
			case 6:
			{
				
				break;
			}
			//攻击力
			case 7:
			{				
				limitMax = attack_max;
                limitMin = attack_min;
                break;
			}
			//防御力
			case 8:
			{
				limitMax = defence_max;
                limitMin = defence_min;
                break;
			}
			//暴击
			case 9:
			{
				limitMax = crit_max;
                limitMin = crit_min;
                break;
			}
			//暴击抗性
			case 10:
			{
				limitMax = crit_resistance_max;
                limitMin = crit_resistance_min;
                break;
			}
			//冰霜伤害
			case 12:
			{
				// Key 12 reads the hurt_add columns, and key 11 below reads the hurt_red columns.
				limitMax = hurt_add_max;
                limitMin = hurt_add_min;
                break;
			}
			//冰霜减伤
			case 11:
			{
				limitMax = hurt_red_max;
                limitMin = hurt_red_min;
                break;
			}
			//伤害加成
			case 14:
			{
				
				break;
			}
			//十字暴击
			case 110:
			{
				
				break;
			}
			//Dizzy（眩晕时间）
			case 111:
			{
				
				break;
			}
			//最大体力
			case 3:
			{
				
				break;
			}
			//技能冷却缩减
			case 100:
			{
				
				break;
			}
			//全技能缩减
			case 109:
			{
				
				break;
			}
			//目标增伤
			case 102:
			{
				
				break;
			}
			//ATK_IMPROVE
			case 103:
			{
				
				break;
			}
			//目标减CD
			case 107:
			{
				
				break;
			}
			//全速
			case 114:
			{
				
				break;
			}
			//火属性
			case 15:
			{
				// Keys 15 and 16 are the only element keys mapped here; they read the fire and ice
				// columns.
				limitMax = element_fire_max;
                limitMin = element_fire_min;
                break;
			}
			//冰属性
			case 16:
			{
				limitMax = element_ice_max;
                limitMin = element_ice_min;
                break;
			}
			//主属性增加
			case 17:
			{
				
				break;
			}
			//副属性增加
			case 18:
			{
				
				break;
			}
			//主属性减少%
			case 19:
			{
				
				break;
			}
			//副属性减少%
			case 20:
			{
				
				break;
			}
			//忽视主属性
			case 23:
			{
				
				break;
			}
			//忽视副属性
			case 24:
			{
				
				break;
			}
			//对应主属性过量%
			case 21:
			{
				
				break;
			}
			//对应副属性过量%
			case 22:
			{
				
				break;
			}
			//魔法攻防暴击
			case 25:
			{
				
				break;
			}
			//魔法AOE伤害
			case 26:
			{
				
				break;
			}
			//魔法死亡时间
			case 27:
			{
				
				break;
			}
			//魔法范围
			case 28:
			{
				
				break;
			}
			//魔法持续时间
			case 29:
			{
				
				break;
			}	
			//魔法作用对象
			case 30:
			{
				
				break;
			}
			//提升魔法经验
			case 31:
			{
				
				break;
			}
			//魔法速度
			case 32:
			{
				
				break;
			}
			// 碰撞体参数
			case 33:
			{
				
				break;
			}
			//伤害数字随机浮动范围
			case 123:
			{
				
				break;
			}
		}
	}

	/// <summary>
	///重写CompatibleLocalFiled并映射Inspector视图显示字段和批量导出字段
	///csv数据表格字段与Inpspector面板显示字段进行兼容检查，针对性的显示和导出有效数据	
	/// </summary>
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
	{
        
		// Returns false for every field name and value.
		return false;
	}
}
