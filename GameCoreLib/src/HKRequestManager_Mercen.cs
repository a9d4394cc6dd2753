/*
 * Builds the mercenary requests: recruitment and draws, enhancement, quality and skill upgrades,
 * halo, resonance, loyalty and soul synthesis. Each method creates a bean for its protocol code,
 * writes the code again as the first field, appends its arguments in order and calls send. Ids
 * stay full ints, type flags are narrowed to a byte, and the loyalty index and the reel skill id
 * are narrowed to a short. Several requests carry only the code, so their payload is just that
 * field.
 */
using UnityEngine;

using XLua;
using VelbeLio;

public partial class HKRequestManager : IHKRequestManager
{
    #region ===============佣兵升级
    /// <summary>
    /// 佣兵招募
    /// </summary>
    public void MercenEnlist()
    {
        HKMessageBean msg = HKMessageBean.Instance(101201);
        msg.add(101201);
        send(msg);
    }

    /// <summary>
    /// 佣兵强化
    /// </summary>
    public void MercenIntensity(int _mercenId, int _item_id, int _type)
    {
        HKMessageBean msg = HKMessageBean.Instance(101202);
        msg.add(101202);
        msg.add(_mercenId);
        msg.add(_item_id);
        // The layout is mercenary id, item id, then the type byte; MercenResonanceUpLevel sends
        // the same three fields under its own code.
        msg.add((byte)_type);
        send(msg);
    }

    /// <summary>
    /// 佣兵更新品阶
    /// </summary>
    /// <param name="_mercenId"></param>
    /// <param name="_type"></param>
    public void MercenUpdateQuality(int _mercenId, int _type)
    {
        HKMessageBean msg = HKMessageBean.Instance(101203);
        msg.add(101203);
        msg.add(_mercenId);
        msg.add((byte)_type);
        send(msg);
    }

    /// <summary>
    /// 佣兵升华
    /// </summary>
    /// <param name="_spellId">技能ID</param>
    /// <param name="_type">1升华1技能 2升华2技能 3升华3技能 4升华4技能 1至4的技能也在技能表对应常常定义</param>
    public void MercenUpdateSpell(int _mercenllId, int _spellId, int _type)
    {
        HKMessageBean msg = HKMessageBean.Instance(101204);
        msg.add(101204);
        msg.add(_mercenllId);
        msg.add(_spellId);
        // The layout is mercenary id, skill id, then the slot number as a byte.
        msg.add((byte)_type);
        send(msg);
    }

    /// <summary>
    /// 佣兵光环升阶
    /// </summary>
    /// <param name="_mercenId">佣兵编号</param>
    /// <param name="_type">升级方式</param>
    public void MerceHaloUpdate(int _mercenId, int _type)
    {
        // Logs the mercenary id before sending; the layout is the id, then the upgrade mode byte.
        HKDebug.Log(("光环升级 id " + _mercenId));
        HKMessageBean msg = HKMessageBean.Instance(101205);
        msg.add(101205);
        msg.add(_mercenId);
        msg.add((byte)_type);
        send(msg);
    }
    #endregion  

    #region ===============佣兵招募

    /// <summary>
    /// 佣兵状态
    /// </summary>
    /// <param name="_mercenId"></param>
    public void MercenIndex(int _mercenId)
    {
        HKMessageBean msg = HKMessageBean.Instance(101206);
        msg.add(101206);
        msg.add(_mercenId);
        send(msg);
    }

    /// <summary>
    /// 打开佣兵招募界面
    /// </summary>
    public void OpenMercenRecruitWindow()
    {
        HKMessageBean msg = HKMessageBean.Instance(101212);
        msg.add(101212);
        send(msg);
    }

    /// <summary>
    /// 佣兵招募单抽
    /// </summary>
    public void MercenShenShengRecruit()
    {
        // Single draw and ten draw use separate codes with no arguments, so the code alone tells
        // which draw is requested.
        HKMessageBean msg = HKMessageBean.Instance(101208);
        msg.add(101208);
        send(msg);
    }

    /// <summary>
    /// 佣兵招募十联抽
    /// </summary>
    public void MercenShenShengTenRecruit()
    {
        HKMessageBean msg = HKMessageBean.Instance(101216);
        msg.add(101216);
        send(msg);
    }
    #endregion

    #region ===============佣兵新获得
    //请求将未读佣兵列表转为已读
    public void MercenChangeUnread(int _mercenId)
    {
        HKMessageBean msg = HKMessageBean.Instance(101220);
        msg.add(101220);
        // Each request marks one mercenary as read; the id is the only argument after the code.
        msg.add(_mercenId);
        send(msg);
    }
    #endregion

    #region ===============佣兵共鸣和技
    /// <summary>
    /// 佣兵共鸣技能升级
    /// </summary>
    /// <param name="_mercenId"></param>
    public void MercenResonanceUpLevel(int _mercenId, int _item_id, int _type)
    {
        HKMessageBean msg = HKMessageBean.Instance(101250);
        msg.add(101250);
        msg.add(_mercenId);
        msg.add(_item_id);
        msg.add((byte)_type);
        send(msg);
    }
    #endregion

    #region ===============光环相关
    //获取光环
    public void MercenGetHalo(int _mercenId)
    {
        HKMessageBean msg = HKMessageBean.Instance(101217);
        msg.add(101217);
        msg.add(_mercenId);
        send(msg);
    }
    #endregion

    #region ===============忠诚度
    //忠诚度开启
    public void MercenLoyalty(int _mercenId, int _index)
    {
        HKMessageBean msg = HKMessageBean.Instance(101218);
        msg.add(101218);
        msg.add(_mercenId);
        // The loyalty slot index is narrowed to a short, so values above 32767 are truncated.
        msg.add((short)_index);
        send(msg);
    }

    //忠诚度重铸
    public void MercenReel(int _mercenId, int _model_id, int _skillId)
    {
        HKMessageBean msg = HKMessageBean.Instance(101219);
        msg.add(101219);
        // Only the mercenary id and the skill id, narrowed to a short, are written.
        msg.add(_mercenId);
        msg.add((short)_skillId);
        send(msg);
    }
    #endregion

    #region ===============红月魂合成
    //魂合成
    public void MercenHunHeCheng(int _itemId)
    {
        HKMessageBean msg = HKMessageBean.Instance(103802);
        msg.add(103802);
        // Soul synthesis sends only the item id, as a full int.
        msg.add(_itemId);
        send(msg);
    }
    #endregion
}
