/*
 * Drives one rift boss panel that serves three rift variants (regular, infernal, noble), keyed by
 * currRiftType. SetData must run first: it stores the boss config row and rift type that every
 * other method reads, and refreshes the red-dot hints. SetCenterData fills the entry-count,
 * VIP-bonus and damage labels and loads the 3D model. SetRightData fills the monster details,
 * refresh interval, entry conditions, remind toggle and reward slots. All buttons route into one
 * click handler that sends requests or opens tip windows. A reward slot component and a plain
 * reward record class are also declared.
 */
using CatLib;
using GameCoreLib;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// Uses the rift type to pick which red-dot check, purchase style, labels and team target apply, so
/// one prefab layout serves all three rift windows.
/// </summary>
public class HKUIRiftCommonUI : MonoBehaviour
{
    //控件 ===============================

    //lable
    public HKRiftDefine.RiftType currRiftType;
    public UILabel labelEnterNum;
    public UILabel labelVIPAddNum;
    public UILabel labelSecondInjury;

    //模型
    public HKUINativeComponent show3dModel;
    public ParticleSystem effectBG;
    //button
    public UIButton btnRankReward;
    public UIButton btnKilledLog;
    public UIButton btnMall;
    public UIButton btnPersonalDaily;
    public UIButton btnPersonalLeiji;
    public UIButton btnAllLeiji;

    //右侧
    public GameObject rightObj;
    public UILabel labelMonsterName;
    public UILabel labelRecommendPower;
    public UILabel labelLevelLimit;
    public UILabel labelEnterRconditions;
    public UILabel labelRefreshInterval;
    public UIButton btnSetRemind;
    public UISprite spriteSetRemind;
    /// <summary>
    /// Reward slots filled by SetReward from the boss config; slots beyond the parsed reward count
    /// are hidden.
    /// </summary>
    public HKUIRiftCommonUIitem[] killedReward;
    public UILabel labelVIPReward;
    public HKUIRiftCommonUIitem[] VIPReward;

    //进入
    public UIButton btnSingleEnter;
    public UIButton btnTeamEnter;

    //数据 ===============================
    table_liexi_boss_config currData;

    //函数 ===============================
    #region Awake
    public void Awake()
    {
        // All buttons share one handler, which identifies the sender through UIButton.current.
        // These buttons and the remind and enter buttons are dereferenced without a check, so the
        // prefab must assign them.
        EventDelegate.Add(btnRankReward.onClick, OnBtnClick);
        EventDelegate.Add(btnKilledLog.onClick, OnBtnClick);
        // The mall and personal task buttons may be left unassigned in some layouts; they are
        // wired only when present, and the red-dot methods skip them the same way.
        if (null != btnMall)
        {
            EventDelegate.Add(btnMall.onClick, OnBtnClick);
        }
        if (null != btnPersonalDaily)
        {
            EventDelegate.Add(btnPersonalDaily.onClick, OnBtnClick);
        }
        if (null != btnPersonalLeiji)
        {
            EventDelegate.Add(btnPersonalLeiji.onClick, OnBtnClick);
        }
        EventDelegate.Add(btnSetRemind.onClick, OnBtnClick);

        EventDelegate.Add(btnSingleEnter.onClick, OnBtnClick);
        EventDelegate.Add(btnTeamEnter.onClick, OnBtnClick);
    }

    private void OnBtnClick()
    {
        // NGUI sets UIButton.current to the button whose onClick is firing. Comparing it against
        // each field picks the action.
        UIButton _cbtn = UIButton.current;
        if (_cbtn == btnRankReward)
        {
            OpenWinTip(HKRiftDefine.RiftWinTipType.rankReward);
        }
        else if (_cbtn == btnKilledLog)
        {
            OpenWinTip(HKRiftDefine.RiftWinTipType.killedLogTip);
        }
        else if (_cbtn == btnMall)
        {
            CommonTools.OpenMall(HKMallDefine.MallType.Shikong);
        }
        else if (_cbtn == btnPersonalDaily)
        {
            OpenWinTip(HKRiftDefine.RiftWinTipType.personalDailyTip);
        }
        else if (_cbtn == btnPersonalLeiji)
        {
            OpenWinTip(HKRiftDefine.RiftWinTipType.personalLeijiTip);
        }
        else if (_cbtn == btnSetRemind)
        {
            // Requests the opposite of the state currently shown. The sprite's visibility stands
            // for the server's remind state, as set in SetRemind. activeInHierarchy also reads
            // false if a parent is hidden.
            HKRequestRiftManager.RequestSetRemind(currData.id, !spriteSetRemind.gameObject.activeInHierarchy);
        }
        else if (_cbtn == btnSingleEnter)
        {
            if (VerifyEnter())
            {
                RequestSingleEnter();
            }
        }
        else if (_cbtn == btnTeamEnter)
        {
            if (VerifyEnter())
            {
                // Config type 1, 2 or 3 selects the team target model for the regular, infernal or
                // noble rift. Any other type sends no team request.
                if (currData.type == 1)
                {
                    HKRequestTeamManager.RequestTeamList(new HKUITeamTargetModelRift(currData.id));
                }
                else if (currData.type == 2)
                {
                    HKRequestTeamManager.RequestTeamList(new HKUITeamTargetModelRiftInfernal(currData.id));
                }
                else if (currData.type == 3)
                {
                    HKRequestTeamManager.RequestTeamList(new HKUITeamTargetModelRiftNoble(currData.id));
                }
            }
        }
    }
    #endregion

    /// <summary>
    /// Stores the state the other methods depend on. SetCenterData, SetRightData and the click
    /// actions all read currData, so they need this call first.
    /// </summary>
    public void SetData(table_liexi_boss_config _data, HKRiftDefine.RiftType _riftType)
    {
        currRiftType = _riftType;
        currData = _data;

        SetButtonRed();
    }
    #region 红点
    /// <summary>
    /// For the regular, infernal and noble rift types, a different red-dot check runs. For any
    /// other type the flag stays false and the enter hints are cleared.
    /// </summary>
    public void SetButtonRed()
    {
        bool _isShowTip = false;
        if (currRiftType == HKRiftDefine.RiftType.RiftWin)
        {
            _isShowTip = HKRiftRedManager.CheckRiftRedByEnterNum();
        }
        else if (currRiftType == HKRiftDefine.RiftType.RiftInfernalWin)
        {
            _isShowTip = HKRiftRedManager.CheckRiftInfernalTip();
        }
        else if (currRiftType == HKRiftDefine.RiftType.RiftNobleWin)
        {
            _isShowTip = HKRiftRedManager.CheckRiftNobleTip();
        }
        // Both enter buttons share one flag, so solo and team entry always show the same hint.
        btnSingleEnter.GetComponent<HKUIButton>().IsShowTips = _isShowTip;
        btnTeamEnter.GetComponent<HKUIButton>().IsShowTips = _isShowTip;
        SetTaskBtnRed();
        SetMallBtnRed();
    }

    public void SetTaskBtnRed()
    {
        if (null != btnPersonalDaily)
        {

            // Both task hints are checked against the RiftWin type, whatever currRiftType holds.
            btnPersonalDaily.GetComponent<HKUIButton>().IsShowTips = HKRiftRedManager.CheckRiftRedTip(HKRiftDefine.RiftType.RiftWin, HKRiftDefine.RiftWinTipType.personalDailyTip);
        }
        if (null != btnPersonalLeiji)
        {
            btnPersonalLeiji.GetComponent<HKUIButton>().IsShowTips = HKRiftRedManager.CheckRiftRedTip(HKRiftDefine.RiftType.RiftWin, HKRiftDefine.RiftWinTipType.personalLeijiTip);
        }
    }

    public void SetMallBtnRed()
    {
        if (null != btnMall)
        {
            btnMall.GetComponent<HKUIButton>().IsShowTips = HKRiftRedManager.CheckRiftRedByMall();
        }
    }
    #endregion
    public void SetCenterData()
    {
        // Picks the purchase style for the VIP lookup below. It defaults to Rift, so an unmatched
        // rift type still gets a valid value.
        HKBuySpConfirmUI.styleTypeDefine _buyType = HKBuySpConfirmUI.styleTypeDefine.Rift;
        if (currRiftType == HKRiftDefine.RiftType.RiftWin)
        {
            _buyType = HKBuySpConfirmUI.styleTypeDefine.Rift;
        }
        else if (currRiftType == HKRiftDefine.RiftType.RiftInfernalWin)
        {
            _buyType = HKBuySpConfirmUI.styleTypeDefine.RiftInfernal;
        }
        else if (currRiftType == HKRiftDefine.RiftType.RiftNobleWin)
        {
            _buyType = HKBuySpConfirmUI.styleTypeDefine.RiftNoble;
        }
        // The infernal rift skips this block, so its entry-count and VIP labels are left as they
        // were.
        if (currRiftType == HKRiftDefine.RiftType.RiftWin || currRiftType == HKRiftDefine.RiftType.RiftNobleWin)
        {
            //个人奖励类型次数
            int _playerRewardTypeCount = 0;
            //个人奖励类型剩余可进入的次数
            int _playerRewardTypeLeftCount = HKSingletonMonoBehaviour<HKRiftDataManager>.GetInstance().GetCurrVipLastEnterNum(currRiftType, out _playerRewardTypeCount);
            // Shows the remaining entries over the total, for example 2 left of 5 gives "2/5" in
            // green. At 0 or below the text turns red.
            labelEnterNum.text = string.Format("[{2}]{0}/{1}", _playerRewardTypeLeftCount, _playerRewardTypeCount, _playerRewardTypeLeftCount <= 0 ? HKFontColorDefine.H_D53448 : HKFontColorDefine.H_1ECD9B);

            int _vipBuyTimes = 0;
            //获取vip增加的次数对应的vip文本和增加的次数
            table_vip _vipText = DataBaseManager<HKVipDataManager, table_vip>.GetInstance().GetNextBuyTimeByType(_buyType, out _vipBuyTimes);

            if (null != _vipText)
            {
                // Shows how many more entries the next VIP tier gives. For example, a tier
                // allowing 8 against a current total of 5 reads "has 3 more". A null row means no
                // further tier, and the label is cleared.
                labelVIPAddNum.text = string.Format("[{2}]VIP{0} has [{3}]{1}[-] more", _vipText.vip_level, _vipBuyTimes - _playerRewardTypeCount, HKFontColorDefine.H_99ADE5, HKFontColorDefine.H_1ECD9B);

            }
            else
            {
                labelVIPAddNum.text = string.Empty;
            }
        }
        HKRiftKilledModel _killedModel = HKSingletonMonoBehaviour<HKRiftDataManager>.GetInstance().GetKilledModelById(currData);
        // The damage label appears only when a killed record exists for this boss.
        labelSecondInjury.gameObject.SetActive(null != _killedModel);
        if (null != _killedModel)
        {
            labelSecondInjury.text = _killedModel.SecondInjury.ToString();
        }

        Set3DModel();
    }

    private void Set3DModel()
    {
        table_liexi_boss_config _data = currData;
        // The model's position, rotation and scale come from '#'-separated config strings. The
        // release callback destroys the object handed to it, so the UI component owns the model's
        // lifetime.
        GameObject _spriteGameObject = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().AddMonsterToUI(_data.monster_model_id);

        Vector3 _pos = CommonTools.parseParamVector3(_data.ui_postion, '#');

        if (null != _spriteGameObject)
        {
            show3dModel.SetNativeModel(_spriteGameObject, NativeModelType.RoleModel, o =>
            {
                GameObject.Destroy(o);
            }).SetLocalScale(_data.ui_scale).SetLocalPos(_pos).SetLocalEulerAngles(CommonTools.parseParamVector3(_data.ui_angle, '#')).SetDrag(true);


            // Keeps the background effect's x and y but places it 300 units beyond the model's z.
            // For example, a model z of -200 puts the effect at 100.
            effectBG.transform.localPosition = new Vector3(effectBG.transform.localPosition.x, effectBG.transform.localPosition.y, _pos.z + 300);
        }
    }

    private void OpenWinTip(HKRiftDefine.RiftWinTipType _winTipType)
    {
        // Passes the rift type, the tip kind and the boss id, so one tip window serves every tip
        // button.
        HKUIRiftWinTip _ui = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUIRiftWinTip>(HKUIDefine.WindowType.RiftWinTip);
        if (null != _ui)
        {
            _ui.SetData(currRiftType, _winTipType, currData.id);
        }
    }
    #region 右侧数据
    /// <summary>
    /// Shows the right panel, then fills monster info and hands off to the condition, remind and
    /// reward helpers. The monster row from the lookup is read without a null check.
    /// </summary>
    public void SetRightData()
    {
        rightObj.SetActive(true);
        //怪物数据
        table_liexi_boss_config _data = currData;
        table_monster_model model = DataBaseManager<HKSpriteBaseModelManager, table_monster_model>.GetInstance().GetMonsterDataById(_data.monster_model_id);


        labelMonsterName.text = string.Format("{0}  Lv.{1}", model.m_name_i18n, model.level);
        if (currRiftType == HKRiftDefine.RiftType.RiftInfernalWin || currRiftType == HKRiftDefine.RiftType.RiftNobleWin)
        {
            // Sets the monster name first, because the remind button is placed 40 units past the
            // label's right edge. That edge depends on the label's width after its text changes.
            float x = labelMonsterName.transform.localPosition.x + labelMonsterName.width + 40;
            Vector3 pos = btnSetRemind.transform.localPosition;
            btnSetRemind.transform.localPosition = new Vector3(x, pos.y, pos.z);
        }
        labelRecommendPower.text = _data.power_recommond.ToString();
        labelLevelLimit.text = _data.level_limit.ToString();

        if (currRiftType == HKRiftDefine.RiftType.RiftWin || currRiftType == HKRiftDefine.RiftType.RiftNobleWin)
        {
            labelRefreshInterval.text = CommonTools.GetMinTypeBySecond(_data.monster_relive_time);
        }
        else if (currRiftType == HKRiftDefine.RiftType.RiftInfernalWin)
        {
            // The infernal refresh time is read from a fixed activity row's description rather
            // than a relive time in seconds.
            labelRefreshInterval.text = DataBaseManager<HKTableActivityDataManager, table_activity>.GetInstance().GetActivityById(2002).time_des;
        }

        SetEnterRconditions();
        SetRemind();
        SetKilledReward(_data);
        SetVIPReward(_data);
    }
    //进入条件
    private void SetEnterRconditions()
    {
        // Only the noble rift has entry conditions; other types leave the label untouched.
        if (currRiftType != HKRiftDefine.RiftType.RiftNobleWin)
        {
            return;
        }
        string _cardStr1 = DataBaseManager<HKRechargeShopManager, table_recharge_shop>.GetInstance().GetRechargeDataById(10).name_i18n;
        string _cardStr2 = DataBaseManager<HKRechargeShopManager, table_recharge_shop>.GetInstance().GetRechargeDataById(11).name_i18n;
        string _cardStr3 = DataBaseManager<HKRechargeShopManager, table_recharge_shop>.GetInstance().GetRechargeDataById(12).name_i18n;

        bool _isHaveLifeCard = HKSingletonMonoBehaviour<HKMonthCardDataManager>.GetInstance().HasGotCard(10);
        bool _isHaveGodCard = HKSingletonMonoBehaviour<HKMonthCardDataManager>.GetInstance().HasGotCard(11);
        bool _isHaveSniperCard = HKSingletonMonoBehaviour<HKMonthCardDataManager>.GetInstance().HasGotCard(12);

        string _trueColor = HKFontColorDefine.H_1ECD9B;
        string _falseColor = HKFontColorDefine.H_D53448;

        StringBuilder _builder = new StringBuilder();
        // Lists the three card names separated by "、", each green if that card is held and red if
        // not.
        _builder.AppendFormat("[{1}]{0}、[-]", _cardStr1, !_isHaveLifeCard ? _falseColor : _trueColor);
        _builder.AppendFormat("[{1}]{0}、[-]", _cardStr2, !_isHaveGodCard ? _falseColor : _trueColor);
        _builder.AppendFormat("[{1}]{0}[-]", _cardStr3, !_isHaveSniperCard ? _falseColor : _trueColor);

        labelEnterRconditions.text = _builder.ToString();
    }

    public void SetRemind()
    {
        // Shows the remind sprite when the data manager reports the remind as on. The toggle click
        // reads this sprite back.
        spriteSetRemind.gameObject.SetActive(HKSingletonMonoBehaviour<HKRiftDataManager>.GetInstance().GetSetReviveRemindState(currData));
    }

    private void SetKilledReward(table_liexi_boss_config _data)
    {
        SetReward(_data.reward_items, killedReward);
    }

    private void SetVIPReward(table_liexi_boss_config _data)
    {
        labelVIPReward.text = string.Format("VIP{0} Extra Rewards", _data.reward_vip_level);

        SetReward(_data.reward_vip, VIPReward);
    }

    /// <summary>
    /// Parses the reward string into item models. Slots past the parsed count are hidden, and each
    /// shown slot gets the item id and count.
    /// </summary>
    private void SetReward(string _rewardStr, HKUIRiftCommonUIitem[] _items)
    {
        List<HKParseItemModel> _list = CommonTools.ParseItemConfig(_rewardStr);
        for (int i = 0; i < _items.Length; i++)
        {
            _items[i].gameObject.SetActive(i < _list.Count);
        }
        for (int i = 0; i < _list.Count; i++)
        {
            var _model = _list[i];

            _items[i].item.SetData(_model.itemId, CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.RiftWindow).SetItemCountAlone(_model.num);
            // The upgrade effect plays only in the regular rift, and only when the item is better
            // for the player's current step.
            _items[i].SetShowEffectUp(currRiftType == HKRiftDefine.RiftType.RiftWin && HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().IsBetterForStep(_model.itemId));
        }
    }

    #endregion
    #region 进入

    /// <summary>
    /// Blocks entry below or above the boss's level band, showing a message. Every other boss state
    /// is allowed, and both solo and team entry use this check.
    /// </summary>
    public bool VerifyEnter()
    {
        HKRiftDefine.RiftBossState _state = HKRiftDefine.GetRiftBossState(currData);
        if (_state == HKRiftDefine.RiftBossState.noOpen)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg( "Under level. unable to challenge" );
            return false;
        }
        if (_state == HKRiftDefine.RiftBossState.highGrade)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Over level, unable to challenge");
            return false;
        }
        return true;
    }

    private void RequestSingleEnter()
    {
        HKRequestRiftManager.RequestEnterScene(currData.id);
    }

    #endregion
}

/// <summary>
/// One reward slot: an item icon plus an effect that is turned on or off through the UI manager.
/// </summary>
public class HKUIRiftCommonUIitem : MonoBehaviour
{
    public HKUIItem item;
    public ParticleSystem effectUP;

    public void SetShowEffectUp(bool _show)
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(effectUP, _show,false);
    }
}

/// <summary>
/// Holds one record's damage-first, rank and last-kill flags, along with the item list for the
/// top-damage reward.
/// </summary>
public class HKUIRiftRewardModel
{
    public int id;
    //伤害第一
    public bool isHightHurt;
    public bool isHaveHightHurtReward;
    public List<HKParseItemModel> hightHurtRewardList = new List<HKParseItemModel>();
    //排名 1-3
    public int rank;
    public bool isHaveRankRewardNum;
    //击杀 有领取
    public bool isLastKilled;
    public bool isHaveLastKilledRewardNum;
}
