/*
 * A plain serializable record for one sprite. It holds identity and table fields, combat stats
 * split into server base values and buff additions, appearance levels, and the hero's currencies
 * and counters. Its only behavior is adding soul, summing diamonds, and HKClone, which makes a
 * shallow copy but gives the copy its own resistance object.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 精灵数据：模型、属性、等级与（主角的）货币。怪物、佣兵等表的数据行也以它为基类。
/// </summary>
[Serializable]
public class HKSpriteData
{
    /// <summary>
    /// 精灵id（玩家为角色id，怪物为模型id）
    /// </summary>
    public int id;
    /// <summary>
    /// 模型id
    /// </summary>
    public int modelId;
    public string m_name;
    /// <summary>
    /// 显示名
    /// </summary>
    public string m_name_i18n;
    /// <summary>
    /// 职业（HKSpriteDefine.HKPlayerState）
    /// </summary>
    public int occupation;
    /// <summary>
    /// 元素（变身状态HKSpriteDefine.HKPlayerState）
    /// </summary>
    public int m_element;
    /// <summary>
    /// 模型（逗号分隔的部件id）
    /// </summary>
    public string avatarid;
    /// <summary>
    /// 时装
    /// </summary>
    public string fashion;
    /// <summary>
    /// 技能（#分隔）
    /// </summary>
    public string skill;
    /// <summary>
    /// level, curr_exp and next_level_exp are written from outside; nothing in this class changes
    /// them.
    /// </summary>
    public int level;
    public int curr_exp;
    public int next_level_exp;
    /// <summary>
    /// 战力
    /// </summary>
    public long power;
    /// <summary>
    /// 怪物模型id
    /// </summary>
    public int model_id;
    /// <summary>
    /// 怪物类型（小怪、精英、首领……）
    /// </summary>
    public int m_type;
    /// <summary>
    /// 静态物件（不会被击退）
    /// </summary>
    public bool IsStatic;
    /// <summary>
    /// 伤害显示方式
    /// </summary>
    public int damage_type;
    /// <summary>
    /// 索敌半径
    /// </summary>
    public float attack_radius;
    /// <summary>
    /// 变身持续轮数
    /// </summary>
    public float turned_life_time;

    #region 战斗属性
    /// <summary>
    /// HKSpriteL keeps HP in range: InjuredDam floors it at 0 and AddSpriteHP caps it at hp_max.
    /// Writing the field directly bypasses both checks.
    /// </summary>
    public long HP;
    public long hp_max;
    public int attack;
    public int defence;
    public int critical;
    public int critical_break;
    public int hurt_add;
    public int hurt_red;
    public float move_speed;
    /// <summary>
    /// 服务器给出的基础攻击、防御、血量上限与增减伤（buff按它们计算加成）
    /// </summary>
    public int ServerAttack;
    public int ServerDefence;
    /// <summary>
    /// ServerMaxHP is a long like HP and hp_max, so assigning it to an int attack field would need
    /// a cast.
    /// </summary>
    public long ServerMaxHP;
    public int ServerAttackAddtive;
    public int ServerAttackReduce;
    /// <summary>
    /// 增伤、减伤的附加值（buff加上去的）
    /// </summary>
    public int a_r_hurt_add;
    public int a_r_hurt_red;
    /// <summary>
    /// 战斗buff的伤害倍数（鼓舞），1为不变
    /// </summary>
    public float FightBuffAddtive = 1.0f;
    public int element_fire_add;
    public int element_fire_red;
    public int element_ice_add;
    public int element_ice_red;
    public int element_light_add;
    public int element_light_red;
    public int element_poison_add;
    public int element_poison_red;
    public int element_thunder_add;
    public int element_thunder_red;
    public int element_wind_add;
    public int element_wind_red;
    /// <summary>
    /// 抗击倒、抗受击、抗击退
    /// </summary>
    public HKSpriteResistance local_sprite_resistance = new HKSpriteResistance();
    #endregion

    #region 外观
    public int VipLevel;
    public int WingId;
    public int WingGridIndex;
    public int DeityWeapon;
    public int GemLevel;
    public int StrengthenLevel;
    public int PeeragLevel;
    #endregion

    #region 主角的货币与次数
    public int BindDiamond;
    public int Diamond;
    public int LadderFightCount_BuyNum;
    public int QueromitDice_buyNum;
    public int Sp_buyNum;
    public int coin_dianfeng;
    public int coin_lianyu;
    public int coin_mercen;
    public int coin_mishi;
    public int coin_mojing;
    public int coin_peerag;
    public int coin_taitanyuanzheng;
    public int coin_tianti;
    public int coin_xingguangshi;
    public int coin_yongzhe;
    public int currHonor;
    public int currPVPVigor;
    public int currTitleIntegral;
    public int currentSoul;
    public int energy;
    public int gold;
    public int guildDonation;
    public int last_level;
    public int maxPVPVigor;
    public int max_energy;
    public int queromitDiceTimes;
    public int score_season;
    public int skillPoint;
    public int skillPoint_Max;
    public int skillpoint_buyNum;
    public int socre_1v1;
    public int socre_dianfeng;
    public int socre_taitanyuanzheng;
    public int socre_timefarm;
    #endregion

    /// <summary>
    /// 技能连携的几率（AI 装载抗性技能时设为1，即一定连携）
    /// </summary>
    public float spell_link_odds;

    /// <summary>
    /// 身上穿的装备（竞技场等展示别人时用它们换装）
    /// </summary>
    public List<HKItemDataL> items = new List<HKItemDataL>();

    /// <summary>
    /// 身上穿的时装
    /// </summary>
    public List<HKFashionEquipVo> fashionEquips = new List<HKFashionEquipVo>();

    /// <summary>
    /// 增加魂魄
    /// </summary>
    public void AddSoul(int _soul)
    {
        // There is no bounds check, so a negative value lowers currentSoul and can take it below
        // 0.
        currentSoul += _soul;
    }

    /// <summary>
    /// 全部钻石（钻石加绑定钻石）
    /// </summary>
    public int GetAllDiamond()
    {
        // A plain int sum; for example, 100 diamonds and 30 bound diamonds give 130.
        return Diamond + BindDiamond;
    }

    /// <summary>
    /// 复制一份数据（抗性也复制，不与原数据共用）
    /// </summary>
    public HKSpriteData HKClone()
    {
        // MemberwiseClone copies fields shallowly. The items and fashionEquips lists are shared
        // with the original, so adding to them on the clone also changes the source.
        HKSpriteData clone = (HKSpriteData)MemberwiseClone();
        if (local_sprite_resistance != null)
        {
            // Only the resistance object is duplicated, through its own Clone, so resistance
            // changes on the copy stay local. A null resistance stays null on the copy.
            clone.local_sprite_resistance = local_sprite_resistance.Clone();
        }
        return clone;
    }
}
