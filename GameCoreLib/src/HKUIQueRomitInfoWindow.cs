/*
 * Drives the dice-room window. The shake buttons roll dice through QueRomitManager, and the dice
 * counter and buy sprite open purchase dialogs. UpdateInfo fills six room cards and slides a role
 * marker toward the current room. It arms onClick only after the slide delay, and the NGUI OnClick
 * on this window's collider runs that callback once and hides InfoWindow. The two UpdateReward
 * overloads build the reward popup and store CloseAction, which CloseRewardWindow invokes. Init
 * reparents UpWindow to this window, and UpdateDiceNum later moves it once into the hero-info
 * corner.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameCore;
using GameCoreLib;
using UnityEngine;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.QueRomitWindow, LayerType = WindowLayerType.Permanent)]
public class HKUIQueRomitInfoWindow : HKUIWindowBase,HKGuideCommpant
{
    /// <summary>
    /// 左边摇色子按钮
    /// </summary>
    public UIButton b_Yao1;

    /// <summary>
    /// 右边摇色子按钮
    /// </summary>
    public UIButton b_Yao10;

    /// <summary>
    /// 左边摇色子按钮文字
    /// </summary>
    public UILabel l_Yao1;

    /// <summary>
    /// 右边摇色子按钮文字
    /// </summary>
    public UILabel l_Yao10;

    /// <summary>
    /// 奖励物品父物体
    /// </summary>
    public GameObject g_RewardListParent;

    /// <summary>
    /// Panel shown by UpdateInfo and hidden by OnClick once its stored callback has run.
    /// </summary>
    public GameObject InfoWindow; //最上面那一层
    /// <summary>
    /// Dice counter widget that UpdateDiceNum moves under the hero-info window's topRightOffset.
    /// </summary>
    public GameObject UpWindow; //上面飘起来那个按钮
    public GameObject RewardWindow; //显示奖励的窗口

    /// <summary>
    /// UpdateInfo writes to Cards[0] through Cards[5], so at least six cards are needed.
    /// </summary>
    public HKUIQueRomitRoomCard[] Cards;
    public UILabel DiceNumLabel; //显示骰子数量
    public UISprite buySp; //标记骰子数量可以购买

    public HKRewardItemManager reward;

    //结算窗口
    public GameObject EndWindow;

    /// <summary>
    /// Set only after the marker delay in UpdateInfo and cleared by OnClick, so clicks before the
    /// delay do nothing.
    /// </summary>
    private Action onClick;

    /// <summary>
    /// Created lazily on the first UpdateInfo call by cloning the first card's RoleIcon, then
    /// reused.
    /// </summary>
    private UISprite RoleLight;

    void Start()
    {
        UIEventListener.Get(DiceNumLabel.gameObject).onClick += OnDiceNumLabelClick;

        UIEventListener.Get(buySp.gameObject).onClick += OnBuyDiceNumClick;

        EventDelegate.Add(b_Yao1.onClick, () => { HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().BitDice(); });

        EventDelegate.Add(b_Yao10.onClick, () =>
        {
            // Ten rolls are sent back to back in one click, each as a separate BitDice call.
            for (int i = 0; i < 10; i++)
            {
                HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().BitDice();
            }
        });

        l_Yao1.text = "Shake".ToYellowColor();
        l_Yao10.text = "Shake x10".ToYellowColor();

        //注册指引
        HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().Register(this, gameObject, GetType().FullName);
    }

    public override void Init()
    {
        // UpdateDiceNum only moves UpWindow while its parent is this transform, so this reparent
        // must happen before that call for the move to occur.
        UpWindow.transform.parent = this.transform;
        base.Init();
    }

    public void UpdateReward(int _coin, int _exp, string _Items, Action _onClick)
    {
        // With no item string there is nothing to show, so the callback runs immediately and the
        // popup stays closed.
        if (string.IsNullOrEmpty(_Items))
        {
            _onClick();
            return;
        }
        
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.MainHeroInfo);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.FightButton);

        var _itemStr = new List<KeyValuePair<int, int>>();

        // The expected format is id|count pairs joined by '#'. For example, "101|2#205|1" becomes
        // (101,2) and (205,1).
        var _item = _Items.Split('#');

        foreach (var t in _item)
        {
            var _temp = t.Split('|');
            // One malformed pair aborts the whole popup, and pairs parsed before it are dropped.
            // int.Parse throws on a non-numeric id or count.
            if (_temp.Length != 2)
            {
                HKDebug.Error("当前事件的奖励物品配错了！！配错了！！配错了！！ : " + _Items);
                _onClick();
                return;
            }

            var _idStr = new KeyValuePair<int, int>(int.Parse(_temp[0]), int.Parse(_temp[1]));
            _itemStr.Add(_idStr);
        }
        
        // The second list carries coin and exp, followed by a zero.
        reward.CreateRewardList(_itemStr, new List<int> {_coin, _exp, 0});
        RewardWindow.gameObject.SetActive(true);
        CloseAction = _onClick;
    }

    public void UpdateReward(List<table_item_model> _Items, Action _onClick)
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.MainHeroInfo);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.FightButton);

        var _itemStr = new List<KeyValuePair<int, int>>();

        // Each copy of an item counts as one unit. For example, three entries with id 7 and one
        // with id 9 become (7,3) and (9,1).
        var _item = _Items.GroupBy(x => x.id);

        foreach (var t in _item)
        {
            var _id = t.Key;
            var _num = t.Count();

            var data = new KeyValuePair<int, int>(_id, _num);
            _itemStr.Add(data);
        }
        reward.CreateRewardList(_itemStr, new List<int> {0, 0, 0});
        RewardWindow.gameObject.SetActive(true);
        CloseAction = _onClick;
    }
    
    /// <summary>
    /// Stays set after it runs until the next UpdateReward replaces it.
    /// </summary>
    private Action CloseAction;
    public void CloseRewardWindow()
    {
        // The callback runs before the popup is hidden.
        CloseAction?.Invoke();
        RewardWindow.gameObject.SetActive(false);
    }
    
    /// <summary>
    /// 阶梯房奖励箱子数据更新
    /// </summary>
    /// <param name="_onClick"></param>
    public void UpdateInfo(Action _onClick)
    {
        InfoWindow.gameObject.SetActive(true);
        // Enables the collider so the NGUI OnClick below can receive taps on this window.
        transform.GetComponent<BoxCollider2D>().enabled = true;

        var _map = HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().Map;
        // Reward rooms are read from index 1 to 6 of _map.Rewards, and room i goes to Cards[i -
        // 1].
        for (var i = 1; i <= 6; i++)
        {
            Cards[i - 1].UpdateInfo(_map.Rewards[i], i);
            Cards[i - 1].UpdateTitle(i);
        }

        UpdateDiceNum();
        
        var _startLevel = 0;
        if (RoleLight != null)
        {
            // On later calls, the marker starts from the first card whose RoleIcon is active.
            for (var i = 0; i < Cards.Length; i++)
            {
                var _card = Cards[i];
                if (_card.RoleIcon.gameObject.activeSelf)
                {
                    _startLevel = i;
                    break;
                }
            }
        }
        else
        {
            // On the first call, a copy of card 0's RoleIcon becomes the marker, placed at the
            // same position and scale.
            _startLevel = 0;
            var _u = Instantiate(Cards[0].RoleIcon.gameObject);
            _u.transform.parent = Cards[0].RoleIcon.transform.parent;
            _u.transform.position = Cards[0].RoleIcon.gameObject.transform.position;
            _u.transform.localScale = Cards[0].RoleIcon.transform.localScale;
            RoleLight = _u.GetComponent<UISprite>();
        }
        var _hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
        // Occupation 0 uses one character sprite, and any other value uses the other.
        if (_hero.Data.occupation == 0)
        {
            RoleLight.spriteName = "UI_Main_Character02";
        }
        else
        {
            RoleLight.spriteName = "UI_Main_Character01";
        }
        RoleLight.gameObject.SetActive(true);

        // CurrentRoomLevel is 1-based and must be between 1 and Cards.Length.
        var _room = Cards[_map.CurrentRoomLevel - 1].RoleIcon;

        var _startX = RoleLight.transform.position.x;
        var _endX = _room.transform.position.x;
        // Number of rooms to cross. For example, current room 4 from start index 0 gives 3, and
        // the same value is passed to the animation and to the delay before onClick is armed.
        var _length = _map.CurrentRoomLevel - _startLevel - 1;
        if (_length > 0)
        {
            // Only the x coordinate is animated, and y and z keep the marker's own values.
            HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().PlayAnimationFloat(_startX, _endX,
                _map.CurrentRoomLevel - _startLevel - 1, result =>
                {
                    var _target = RoleLight.transform.position;
                    _target.x = result;
                    RoleLight.transform.position = _target;
                });
        }
        else
        {
            // With nothing to cross, the marker snaps to the room's x instead of animating.
            var _target = RoleLight.transform.position;
            _target.x = _room.transform.position.x;
            RoleLight.transform.position = _target;
        }
        HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(_length, () =>{ onClick = _onClick;});
    }

    public override void OnOpen()
    {
        //骰子相关数据
        UpdateDiceNum();
    }
    
    /// <summary>
    /// 更新骰子数量
    /// </summary>
    public void UpdateDiceNum()
    {
        // Runs only while UpWindow is still a child of this window, so the move into the hero-info
        // corner happens at most once per reparent in Init.
        if (UpWindow != null && UpWindow.transform.parent == this.transform)
        {
            //父节点固定为右上角状态条中的骰子节点
            var _heroInfo = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(
                HKUIDefine.WindowType.MainHeroInfo, false);
            if (_heroInfo != null)
            {
                UpWindow.transform.parent = _heroInfo.GetComponent<HKHeroInfoWindow>().topRightOffset;
                UpWindow.transform.localScale = Vector3.one * 0.7f;
                UpWindow.transform.localPosition = Vector3.zero;

                // Reuses an existing HKLifeWithTarget or adds one, then passes this transform to
                // it.
                var _redBagScript = UpWindow.GetComponent<HKLifeWithTarget>();
                if (_redBagScript == null)
                {
                    _redBagScript = UpWindow.AddComponent<HKLifeWithTarget>();
                }
                _redBagScript.SetTarget(this.transform, 1, -1);
                _redBagScript.SetActiveWithTarget(true);

                UpWindow.SetActive(true);
            }
        }

        // The label is left unchanged when no map exists yet.
        if (DiceNumLabel != null && HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().Map != null)
            DiceNumLabel.text = "Dice*" + HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().Map.RemainingNumber;
    }

    /// <summary>
    /// 打开结算窗口
    /// </summary>
    public void OpenEndWindow()
    {
        
    }

    public void ReturnCity()
    {
        // Leaving the room is handled entirely by QueRomitManager.
        HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().QuitScene();
    }

    void OnClick()
    {
        // Runs the armed callback once, then clears it, disables the collider and hides
        // InfoWindow, so repeat taps do nothing until UpdateInfo arms it again.
        if (onClick != null)
        {
            onClick();
            onClick = null;
            transform.GetComponent<BoxCollider2D>().enabled = false;
            InfoWindow.gameObject.SetActive(false);
        }
    }

    void OnDiceNumLabelClick(GameObject go)
    {
        // Hides four HUD windows while the dialog is open. CallBack reopens the same four when the
        // dialog reports back.
        HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openRecoverSpUI(CallBack, HKBuySpConfirmUI.styleTypeDefine.Dice);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.JoyPanel);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.FightButton);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.MainHeroInfo);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.TaskProgressWindow);
    }

    void OnBuyDiceNumClick(GameObject go)
    {
        // Same as the counter click, but opens the buy-confirm dialog instead of the recover
        // dialog.
        HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openBuySpConfirmUI(CallBack, HKBuySpConfirmUI.styleTypeDefine.Dice);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.JoyPanel);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.FightButton);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.MainHeroInfo);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.TaskProgressWindow);
    }

    void CallBack(int param)
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.JoyPanel, false);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.FightButton, false);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.MainHeroInfo, false);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.TaskProgressWindow, false);
    }
}
