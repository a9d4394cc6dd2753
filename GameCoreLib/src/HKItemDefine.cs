/*
 * Holds static item definitions: item IDs, item kind codes, quality levels, the equipment slot
 * enum, and the position ranges for worn and bagged items. Most helpers pass straight through to
 * HKFontColorDefine or HKIconDefine for colours and icon names. The rest check a position against
 * the ranges or map a slot to an English label. Nothing here keeps per-call state, but the range
 * bounds and the public arrays and lists are mutable statics that every caller shares.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class HKItemDefine
{
	public enum ItemFromType
	{
		/// <summary>
		/// Numbering starts at 1, so BranchGate, QueRomit and TrialPlace take 2, 3 and 4.
		/// </summary>
		MainGate = 1,
		BranchGate,
		QueRomit,
		TrialPlace
	}

	//decide order
	public enum 装备部位
	{
		/// <summary>
		/// Zero marks no slot, and the slots after it count up from 1: 头盔 is 1 and 翅膀 is 14.
		/// Inserting a member shifts every later value.
		/// </summary>
		无 = 0,
		头盔,
		胸甲,
		腿甲,
		手套,
		鞋子,
		耳环,
		项链,
		左戒,
		右戒,
		武器,
		时装武器, // 时装武器排在时装外套前面，时装只能同时穿戴一件武器和外套，所以时装武器将原有武器挤下
		时装外套,
		时装护手,
		翅膀, //放在外套之后，解决在竞技场界面穿戴翅膀时，无法同时穿戴外套的问题
	}

	/// <summary>
	/// Holds 10, the same number as EQUIP_TYPE. IsEquip compares an item's kind against this
	/// constant.
	/// </summary>
	public const int EquipMaxNum = 10;	// 最大装备数量

	// 品质
	public const short E = 1;
	/// <summary>
	/// The grades rise by one from E = 1 to S = 6, so a higher number means a better quality.
	/// </summary>
	public const short D = 2;
	public const short C = 3;
	public const short B = 4;
	public const short A = 5;
	public const short S = 6;

	/// <summary>
	/// These bounds are static but not readonly, so any code can move them at runtime. IsInBody and
	/// IsInNormalBag read the current values on each call.
	/// </summary>
	public static short BODY_START_POS = 1;
	public static short BODY_END_POS = 20;
	/// <summary>
	/// Both bag bounds are inclusive, so 101 and 1000 are bag slots and 1001 is not. Positions 21
	/// to 100 are neither worn nor bagged.
	/// </summary>
	public static short BAG_START_POS = 101;
	public static short BAG_END_POS = 1000;

	/// <summary>
	/// Lists the same six values as the E to S constants, in the same order.
	/// </summary>
	public static short[] qulity_id = new short[] { 1, 2, 3, 4, 5, 6};

	//佣兵品级
	public static string[] mercen_grade_fontStr = new string[]{"D","C","B","A","S"};
	// 法术的属性
	public static List<int> SpellKeyList = new List<int>()
    {
        3, //增攻
        4, //减防
        5, //增防
        6, //增敏
        7, //减敏
        8, //速度
    };

	//普通技能组ID
	public static List<int> NormalSpellList = new List<int>()
    {
        1001,//普攻(第1位)
        1002,//防御
        1003,//闪避
        1005,//反击
    };

	// 特殊道具组
	// 以下道具ID是经典服的特殊道具, 对应的属性显示在道具上, 也可以对应在货币+1类上(icon一样)
	public const int Special_Item_TiLi         = 1312;	// 体力
	public const int Special_Item_Diamond        = 1312;// 强化石
	public const int Special_Item_Fenzuan       = 1319;	// 粉钻
	public const int Special_Item_Exp           = 1318;// 经验值
	public const int Special_Item_Gold          = 1311;// 金币
	public const int Special_Item_Honor         = 1315;// 荣誉
	public const int Special_Item_TianTi		= 3811;	// 天梯机会

	// 专用宝物
	public const int Special_Magic_lock = 9565; // 魔息石
	public const int Special_Magic_refine = 9564; //魔镜石
	public const int Special_YanMoJi		= 9408;	// 炎魔玑
	public const int Special_SkillStone = 3401; // 技能棋子

	// 佣兵共鸣棋子
	public const int Mercen_Resonance1 = 3201;	//  英杰棋子-1
	public const int Mercen_Resonance2 = 3202;	//  大师棋子-2
	public const int Mercen_Resonance3 = 3203;	//  宗师棋子-3
	public const int Lower_Exp_Stone   = 3001;	//  低级英雄之石
	public const int Middle_Exp_Stone  = 3002;	//  中级英雄之石
	public const int Hight_Exp_Stone   = 3003;	//  高级英雄之石
	public const int Special_Reel_Id  = 3403; //卷轴魔石
	public const int Special_GetHalo_Id   = 3402; //光环魔石
	public const int Special_MoJing = 9450; // 魔井魂石
	public const int Special_TianTangZhiXin = 9449; // 天堂安魂曲
	public const int SaoDanJuan_Id = 2502;	// 扫荡卷
	public const int JingLianShiId = 7501;	// 精炼原石

	// NEW 奖品系统以及其他有关道具, 策划统一使用label
	public const int TanLanYaoShui_Id = 9569;// 探蓝药水
	public const int CoinBoxModelId = 4010;	// 金币宝箱id
	public const byte DIAMOND_TYPE 	= 22;	// 强化石
	public const byte Honor_InBagType = 2;	// 技能reborn后荣誉值在背包中,往徽章转换
	public const byte Honor_UnInBagType = 5;// 技能reborn后荣誉值不在背包中,往徽章转换
	public const int MOUNT_UPGRADE_USE_ITEMID = 3601; //坐骑升级用的道具
	public const int Dungeon_SearchEnemy = 3801; //搜索敌人的道具
	public const int Dungeon_AddSpeed1 = 3818; //加速道具1
	public const int Dungeon_AddSpeed2 = 3819; //加速道具2
	public const int Dungeon_AutoGet = 3820; //自动拉取奖励
	public const int ValiantIntegral = 1326; //勇者积分,
	public const int Special_Item_PeeragIcon = 1338;		// PEERAGE勋章
	public const int Special_Item_PeeragScore = 1316;		// PEERAGE积分
	public const int Special_Item_GuildMoney = 1317;		// 工会币
	public const int Special_Item_SOCRE_TIMEFARM = 1322;	// 圣烬
	public const int Special_Item_DIANFENG = 1329;			// 巅峰积分
	public const int Special_Item_MiShiCion = 1320;			// 密室身份勋章
	public const int Special_Item_XingGuangShi = 7514;		// 星光石
	public const int TanlanyaoshuiId = 2510 ;		// 探蓝药水id
	
	//用作记录 经典用于显示开销的，以下货币应移除
	[Obsolete("禁止使用. 需要使用对应的道具ID")]
	public const int CoinId = 102; // 用来显示金币

	/// <summary>
	/// Any reference to these constants draws a compiler warning that carries the attribute's
	/// message.
	/// </summary>
	[Obsolete("禁止使用. 需要使用对应的道具ID")]
	public const int SoulId = 101; // 用来显示灵魂

	[Obsolete("禁止使用. 需要使用对应的道具ID")]
	public const int ExpId = 103; // 用来显示经验

	[Obsolete("禁止使用. 需要使用对应的道具ID")]
	public const int DiamondId = 104; // 用来显示钻石

	[Obsolete("禁止使用. 需要使用对应的道具ID")]
	public const int SpId = 105; // 用来显示SP

	/// <summary>
	/// The kind codes mix byte and int, as with SPELLSTONE and Chest_Type below. Comparisons
	/// against a byte kind field still compile either way.
	/// </summary>
	public const byte Kind_Sp = 7; // 体力类型

	public const byte Kind_CommonGoods = 8; //通用道具类型

	public const byte EQUIP_TYPE = 10;//装备类
	public const byte Fashion_equip_type = 18;//时装

	// 普通材料
	public const byte MercenExpStone = 21; // 佣兵经验之石

	public const byte MercenHun = 23;//佣兵魂石

	// 坐骑类型
	public const byte MountKind = 28;
	// 技能石类型
	public const int SPELLSTONE 	= 12;
	// 宝箱类型
	public const int Chest_Type 	= 14;
	// 石头类型
	public const byte STONE_TYPE = 4;
	// 货币类型
	public const byte COIN_TYPE = 1;
	// 时装材料类型
	public const byte FashionMaterial = 30;
	// 装备材料类型
	public const byte EquipMaterial = 29;
	// 羽化魔石碎片类型
	public const byte WingChipMaterial = 35;
	// 称号类型
	public const byte Kind_Title = 38;
	public const byte Kind_Tequan = 51;
	//羽化ID
	public const byte kind_wingInaly = 40;

	public const byte kind_zhuanpanItem = 59;

	// 万能碎片道具类型;
	public const byte kind_universalFragments = 61;
	// 烟火，颜色盒子
	public const byte kind_FireWorks = 62;
	//狩猎区杀死A类型怪
	public const int HuntKillRoomABossId = 1533;

	public const int GetItemForTipsId = 20052;//统一使用产出里表的参观福州打开，id为20052

	/// <summary>
	/// Forwards to HKFontColorDefine, so the quality-to-colour mapping lives there and not here.
	/// </summary>
	public static Color GetQualityColorRGB(int quality)
	{
		return HKFontColorDefine.ToColor_Quality(quality);
	}

	public static String ColoringByQuality(String str, int quality)
	{
		return HKFontColorDefine.ToString_Quality(str, quality);
	}

	/// <summary>
	/// 获取方位名称
	/// </summary>
	/// <param name="_pos">Position.</param>
	public static string GetEquipPosName(装备部位 _pos)
	{
		// Starts empty, so 无 and any value with no case return an empty string rather than
		// throwing.
		var _strPos = string.Empty;
		switch (_pos)
		{
			case 装备部位.头盔:
				_strPos = "Helmet";
				break;
			case 装备部位.胸甲:
				_strPos = "Breastplate";
				break;
			case 装备部位.腿甲:
				_strPos = "Cuisse";
				break;
			case 装备部位.手套:
				_strPos = "Gloves";
				break;
			case 装备部位.鞋子:
				_strPos = "Shoes";
				break;
			case 装备部位.耳环:
				_strPos = "Earring";
				break;
			case 装备部位.项链:
				_strPos = "Necklace";
				break;
			case 装备部位.左戒:
				_strPos = "Ring(L)";
				break;
			case 装备部位.右戒:
				_strPos = "Ring(R)";
				break;
			case 装备部位.武器:
				_strPos = "Weapon";
				break;
			case 装备部位.时装外套:
				_strPos = "Coat";
				break;
			// 时装武器 shares the label "Weapon" with 武器, and 时装护手 shares "Gloves" with 手套. Callers
			// cannot tell fashion slots from normal ones by this label.
			case 装备部位.时装武器:
				_strPos = "Weapon";
				break;
			case 装备部位.时装护手:
				_strPos = "Gloves";
				break;
			case 装备部位.翅膀:
				_strPos = "Wings";
				break;
		}
		return _strPos;
	}

	/// <summary>
	/// 根据品质获取color icon
	/// </summary>
	public static string GetQualityImage(int quality)
	{
		// Passes the quality through unchanged. HKIconDefine decides how out-of-range values are
		// handled.
		return HKIconDefine.GetQualityImage(quality);
	}

	/// <summary>
	/// 根据品质获取color
	/// </summary>
	public static string GetQualityColorHex(int quality)
	{
		return HKFontColorDefine.ToString_Quality(quality);
	}

	/// <summary>
	/// 获取佣兵品阶图标
	/// </summary>
	public static string GetMercenGradeIcon(byte grade)
	{
		return HKIconDefine.GetMercenGradeIcon(grade);
	}

	/// <summary>
	/// 获取佣兵品阶框
	/// </summary>
	public static string GetMercenGradeKuang(byte grade)
	{
		return HKIconDefine.GetMercenGradeKuang(grade);
	}

	/// <summary>
	/// 获取品质光效
	/// </summary>
	public static string GetQualityLight(int grade)
	{
		return HKIconDefine.GetQualityLight(grade);
	}

	/// <summary>
	/// Ignores all three arguments and returns white for every input.
	/// </summary>
	public static Color GetMagicQuality(int equipLevel, int pKey, double keyValue)
	{
		return Color.white;
	}

	public static bool IsEquip(table_item_model _data)
	{
		// Only kind 10 counts as equipment. Fashion items, kind 18, return false here.
		if (_data.kind == EquipMaxNum)
			return true;
		return false;
	}

	// 在背包中
	public static bool IsInBag(int _pos)
	{
		// Delegates to IsInNormalBag, so a position counts as in the bag only when it lies within
		// 101 to 1000.
		return IsInNormalBag(_pos);
	}

	public static bool IsInNormalBag(int _pos)
	{
		return _pos >= BAG_START_POS && _pos <= BAG_END_POS;
	}

	public static bool IsInBody(int _pos)
	{
		// Inclusive on both ends, so IsInBody(1) and IsInBody(20) are true, while IsInBody(0) and
		// IsInBody(21) are false.
		return _pos >= BODY_START_POS && _pos <= BODY_END_POS;
	}

	/// <summary>
	/// 根据不同的物品类型返回不同的Tips
	/// </summary>
	public static HKUIDefine.WindowType GetItemTipsByItemType(table_item_model _itemModel)
	{
		// Calls the model's own IsEquip, not the static IsEquip above. Equipment opens the equip
		// tips window and every other item falls back to the common tips window.
		if (_itemModel.IsEquip())
		{
			return HKUIDefine.WindowType.EquipItemTipsWindow;
		}
		else
		{
			return HKUIDefine.WindowType.CommonItemTipsWindow;
		}
	}

}
