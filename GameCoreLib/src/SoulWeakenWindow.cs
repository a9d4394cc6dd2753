/*
 * Runs the element transformation screen. It shows a grid of buttons, one per transformed form in
 * the hero's turned data, along with a 3D model preview, a deploy button and a combat power label.
 * On open, SetMainBtnsInfo fills the buttons and routes a selection through OnMainBtnClick. That
 * method stores the chosen item in the SoulWeakenWindowData singleton, rebuilds the avatar, and
 * opens either the active window for an unlocked form or the info window for a locked one.
 * cur_Select_Btn is the state most methods share, and it must be set before OnMainBtnClick,
 * GetPowerShow or OnClose run. Combat power is read from panels of the active window, so that
 * window must be open first.
 */
using System.Collections.Generic;
using System.Linq;
using GameCoreLib;
using UnityEngine;

/// <summary>
/// 元素变身
/// </summary>

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.TrunedWindowTemp, LayerType = WindowLayerType.PrimaryWindow)]
public class SoulWeakenWindow : HKUIWindowBase, HKGuideCommpant
{
    #region variable
    public HKUINativeComponent EFT_Common_Center;
    public HKUINativeComponent EFT_mainBtn_Center;

    public GameObject o_MenuGameObject;            // 主城UIman中主界面按钮列表GameObject
    public UIGrid g_ListBtns;                      // UIGrid主按钮列表
    public UIButton btn_CloseSelf;                     // 关闭元素进阶界面GameObject
    public GameObject MainContent;                      // Content
    /// <summary>
    /// OnMainBtnClick and OnClose dereference this before reassigning it, so it has to hold a
    /// button before the first click or close.
    /// </summary>
    public SoulWeakenMainBtnInfo cur_Select_Btn;             // 当前选择按钮

    //-----------------3d-----------------
    public HKUINativeComponent NativeMian3D;
    public HKUINativeComponent NativeEffect_SkillSelect;

    /// <summary>
    /// The deploy button sends a request and never changes the UI itself; the label and the
    /// deployed sprite below are set only by ShutDataTurnedTypeState.
    /// </summary>
    public UIButton b_ChuZhan;                          // 出战相关
    public UISprite s_ChuZhan;
    /// <summary>
    /// Shown only while the selected form is the one currently deployed.
    /// </summary>
    public UISprite s_ChuZhanZhong;
    public UILabel l_ChuZhan;

    public GameObject cpPower;
    public UILabel cpSumPower;

    /// <summary>
    /// Played through the UI manager by PlayUpFx.
    /// </summary>
    public ParticleSystem p_UpStar;

    public HKTreaSureManager treaSureManagerWin;

    private int oldMask;

    /// <summary>
    /// Holds the last model GetAvatar loaded outside preview mode; preview loads leave it
    /// untouched.
    /// </summary>
    public GameObject go_TargetTurned;

    /// <summary>
    /// Created lazily by PlayFx on its first main-slot call; later calls only re-parent it.
    /// </summary>
    private GameObject SelectSkillMianFx;

    /// <summary>
    /// Created lazily by PlayFx on its first child-slot call; later calls only re-parent it.
    /// </summary>
    private GameObject SelectSkillChildFx;

    /// <summary>
    /// Holds at most one path-loaded effect at a time; PlayFx destroys the previous one before
    /// loading another, and OnOpen destroys any leftover.
    /// </summary>
    private GameObject fx_obj;
    #endregion

    #region 获取主UIManager
    /// <summary>
    /// Resolves the HKTurnManager singleton on every access.
    /// </summary>
    private HKTurnManager manager
    {
        get
        {
            return HKSingletonMonoBehaviour<HKTurnManager>.GetInstance();
        }
    }
    #endregion
    #region MonoBehaviour
    private void Awake()
    {

    }

    /// <summary>
    /// Both UIButtons share OnBtnClick, which tells them apart through UIButton.current. Grid
    /// children present at Start each get OnMainBtnClick; children added later get no handler.
    /// </summary>
    private void Start()
    {
        EventDelegate.Add(this.btn_CloseSelf.onClick, new EventDelegate.Callback(OnBtnClick));

        EventDelegate.Add(this.b_ChuZhan.onClick, new EventDelegate.Callback(OnBtnClick));

        g_ListBtns.GetChildList().ForEach(s =>
        {
            UIEventListener.Get(s.gameObject).onClick += OnMainBtnClick;
        }
        );

    }
    #endregion

    /// <summary>
    /// The order matters here. SetMainBtnsInfo already performs a selection, ShutMainBtnData then
    /// re-applies the data to each button, and the guide check may override the selection last.
    /// </summary>
    public override void OnOpen()
    {
        // Registers with the guide manager under the full type name, the same key GetInstanceName
        // returns.
        HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().Register(this, this.gameObject, this.GetType().FullName); // 引导注册
        base.OnOpen();
        SetMainBtnsInfo();
        // Removes an effect left from a previous opening so a reopened window does not show it.
        if (fx_obj != null) Destroy(fx_obj);
        ShutMainBtnData();
        // While the guide helper's GuideShuangSheng check is true, the first button is forced
        // selected, whatever form is deployed.
        if (HKSingletonMonoBehaviour<HKGuideMainCityHelper>.GetInstance().GuideShuangSheng())
        {
            ClickFirstMainBtn();
        }
    }

    #region MainUI
    // 设置按钮基本信息
    void SetMainBtnsInfo()
    {
        // Buttons are filled by position: the n-th item in ascending SortOrderId goes to the n-th
        // grid child. With Ice=1 and Fire=2, child 0 shows Ice and child 1 shows Fire. The grid
        // therefore needs at least as many children as there are turned items.
        int index = 0;

        foreach (var p in HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.TurnedData.turnedItems.OrderBy(p => p.Value.SortOrderId).ToDictionary(p => p.Key, o => o.Value))
        {
            var soulWeakenMainBtnInfo = g_ListBtns.GetChild(index).GetComponent<SoulWeakenMainBtnInfo>();
            soulWeakenMainBtnInfo.SetData(p.Key, p.Value);
            int c = (int)p.Key;
            // A CurTurnedId of 0 or less means no form is deployed, so no button is preselected
            // and no deploy marker is switched on here.
            if (TurnedStaticData.CurTurnedId > 0 && TurnedStaticData.CurTurnedId == (int)p.Key)
            {
                cur_Select_Btn = soulWeakenMainBtnInfo;
                cur_Select_Btn.s_chuzhan.gameObject.SetActive(true);
            }
            index++;
        }

        // cur_Select_Btn is not cleared first, so when nothing is deployed, a selection kept from
        // an earlier opening survives; only a null one falls back to child 0.
        if (cur_Select_Btn == null)
        {
            cur_Select_Btn = g_ListBtns.GetChild(0).GetComponent<SoulWeakenMainBtnInfo>();
        }
        // Selecting through the click handler refreshes the preview, the sub-window and the power
        // exactly as a user click would.
        OnMainBtnClick(cur_Select_Btn.gameObject);
    }

    /// <summary>
    /// Each button re-reads its item by its own curState key, so every button must already hold a
    /// state present in turnedItems. ShutRed is applied to all of them.
    /// </summary>
    public void ShutMainBtnData()
    {
        g_ListBtns.GetChildList().ForEach(s =>
        {
            var soulWeakenMainBtnInfo = s.GetComponent<SoulWeakenMainBtnInfo>();
            soulWeakenMainBtnInfo.SetData(soulWeakenMainBtnInfo.curState, HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.TurnedData.turnedItems[soulWeakenMainBtnInfo.curState]);
            soulWeakenMainBtnInfo.ShutRed();
        }
        );

    }

    /// <summary>
    /// The explicit unhighlight is what clears the old button, because OnMainBtnClick unhighlights
    /// cur_Select_Btn after it has already been switched to child 0.
    /// </summary>
    public void ClickFirstMainBtn()
    {
        if (cur_Select_Btn != null)
        {
            cur_Select_Btn.s_Select.gameObject.SetActive(false);
        }
        cur_Select_Btn = g_ListBtns.GetChild(0).GetComponent<SoulWeakenMainBtnInfo>();
        OnMainBtnClick(cur_Select_Btn.gameObject);
    }

    /// <summary>
    /// Unlike the parameterless overload, this one walks turnedItems in its stored order without
    /// sorting. It selects the button whose key equals _state and sets no deploy marker. If _state
    /// is absent, the previous selection is kept.
    /// </summary>
    public void SetMainBtnsInfo(HKSpriteDefine.HKPlayerState _state)
    {
        int index = 0;
        foreach (var p in HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.TurnedData.turnedItems)
        {
            var soulWeakenMainBtnInfo = g_ListBtns.GetChild(index).GetComponent<SoulWeakenMainBtnInfo>();
            soulWeakenMainBtnInfo.SetData(p.Key, p.Value);
            if (_state == p.Key)
            {
                cur_Select_Btn = soulWeakenMainBtnInfo;
            }
            index++;
        }

        if (cur_Select_Btn == null)
        {
            cur_Select_Btn = g_ListBtns.GetChild(0).GetComponent<SoulWeakenMainBtnInfo>();
        }
        OnMainBtnClick(cur_Select_Btn.gameObject);
    }
    #endregion

    public void OnMainBtnClick(GameObject go)
    {
        // The old highlight is turned off before cur_Select_Btn is replaced, so only one button
        // stays highlighted.
        cur_Select_Btn.s_Select.gameObject.SetActive(false);
        cur_Select_Btn = go.GetComponent<SoulWeakenMainBtnInfo>();
        // Other windows read the chosen item from this shared singleton, so it must be set before
        // they are opened or refreshed below.
        HKSingletonInst<SoulWeakenWindowData>.GetInstance().turnedItem = cur_Select_Btn.turnedItem;
        cur_Select_Btn.s_Select.gameObject.SetActive(true);
        GetAvatar(cur_Select_Btn.turnedItem, NativeMian3D);
        // Passing null makes the deploy state follow the newly selected button.
        ShutDataTurnedTypeState(null);
        SoulWeakenMainBtnInfo info = go.GetComponent<SoulWeakenMainBtnInfo>();
        // The lock sprite's visibility is the unlocked test: hidden means the form is usable and
        // the active window is shown.
        if (info.s_Lock.gameObject.activeSelf == false)
        {
            // The active window is opened and refreshed before SetPower, because GetPowerShow
            // reads its three panels.
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.SoulWeakenInfoWindow, true);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.SoulWeakenActiveWindow);

            SoulWeakenActiveWindow activeWin = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<SoulWeakenActiveWindow>(HKUIDefine.WindowType.SoulWeakenActiveWindow);
            activeWin.RefreshWindow();
            b_ChuZhan.gameObject.SetActive(true);
            cpPower.gameObject.SetActive(true);
            SetPower();
            // Plays one audio clip per element; any other state plays nothing.
            switch (cur_Select_Btn.curState)
            {
                case HKSpriteDefine.HKPlayerState.Fire:
                    HKAudio.Play("火焰变身_UI");
                    break;
                case HKSpriteDefine.HKPlayerState.Ice:
                    HKAudio.Play("寒冰变身_UI");
                    break;
                case HKSpriteDefine.HKPlayerState.Light:
                    HKAudio.Play("圣光变身_UI");
                    break;
                case HKSpriteDefine.HKPlayerState.Poison:
                    HKAudio.Play("剧毒变身_UI");
                    break;
                case HKSpriteDefine.HKPlayerState.Thunder:
                    HKAudio.Play("雷电变身_UI");
                    break;
                case HKSpriteDefine.HKPlayerState.Wind:
                    HKAudio.Play("疾风变身_UI");
                    break;
                default:
                    break;
            }

        }
        else
        {
            // A locked form gets the info window, filled through SetWinInfo with the form's type,
            // 0 and the clicked button. The deploy button and the power label are hidden because
            // neither applies.
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.SoulWeakenInfoWindow);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.SoulWeakenActiveWindow, true);

            SoulWeakenChaKanInfo chakan = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<SoulWeakenChaKanInfo>(HKUIDefine.WindowType.SoulWeakenInfoWindow);
            chakan.GetComponent<SoulWeakenChaKanInfo>().SetWinInfo(info.turnedItem.turnedType, 0, info);
            cpPower.gameObject.SetActive(false);
            b_ChuZhan.gameObject.SetActive(false);
        }

    }

    public void SetPower()
    {
        // Shows the sum that GetPowerShow computes for the selected form.
        cpSumPower.text = GetPowerShow().ToString();
    }

    /// <summary>
    /// 设置出巡状态
    /// </summary>
    /// <param name="_info"></param>
    public void ShutDataTurnedTypeState(SoulWeakenMainBtnInfo _info)
    {
        // A null argument falls back to the selected button.
        if (_info == null)
        {
            _info = cur_Select_Btn;
        }

        // If the shown form is the deployed one, every button's marker is cleared and only this
        // one's is shown. Otherwise only the label and sprite change and existing markers stay.
        // With Ice deployed and Fire selected, the label reads Deploy and Ice keeps its marker.
        if (TurnedStaticData.CurTurnedId == (int)_info.turnedItem.turnedType)
        {
            for (int i = 0; i < g_ListBtns.GetChildList().Count; i++)
            {
                SoulWeakenMainBtnInfo temp_key = g_ListBtns.GetChild(i).GetComponent<SoulWeakenMainBtnInfo>();
                temp_key.s_chuzhan.gameObject.SetActive(false);
            }

            l_ChuZhan.text = "Deployed";
            s_ChuZhanZhong.gameObject.SetActive(true);
            _info.s_chuzhan.gameObject.SetActive(true);
        }
        else
        {
            l_ChuZhan.text = "Deploy";
            s_ChuZhanZhong.gameObject.SetActive(false);
        }

    }

    /// <summary>
    /// 获取当前的未解锁的第一个按钮的状态，用于红点的回退
    /// </summary>
    /// <returns></returns>
    HKSpriteDefine.HKPlayerState ReturnTuiJieState()
    {
        // Checks a fixed order, Fire, Ice, Thunder, Light, Poison, Wind, and returns the first
        // form present but not open. Absent forms are skipped. With Fire open, Ice absent and
        // Thunder closed, it returns Thunder; if none qualifies it returns Fire.
        HKSpriteDefine.HKPlayerState state = HKSpriteDefine.HKPlayerState.Fire;

        List<HKSpriteDefine.HKPlayerState> listKey = new List<HKSpriteDefine.HKPlayerState>();

        listKey.Add(HKSpriteDefine.HKPlayerState.Fire);
        listKey.Add(HKSpriteDefine.HKPlayerState.Ice);
        listKey.Add(HKSpriteDefine.HKPlayerState.Thunder);
        listKey.Add(HKSpriteDefine.HKPlayerState.Light);
        listKey.Add(HKSpriteDefine.HKPlayerState.Poison);
        listKey.Add(HKSpriteDefine.HKPlayerState.Wind);

        for (int i = 0; i < listKey.Count; i++)
        {
            HKTurnedDefine.HkTurnedItem temp_item;
            if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.TurnedData.turnedItems.TryGetValue(listKey[i], out temp_item))
            {
                if (!temp_item.IsOpen)
                {
                    state = listKey[i];
                    break;
                }
            }
        }

        return state;
    }


    /// <summary>
    /// Only the selected button's item and display are replaced; the preview model and the power
    /// label are not refreshed.
    /// </summary>
    public void ShutWinInfo(HKTurnedDefine.HkTurnedItem item)
    {
        cur_Select_Btn.turnedItem = item;
        cur_Select_Btn.SetData(item.turnedType, item);
    }

    /// <summary>
    /// 设置Lock窗口信息
    /// </summary>
    public void ShowLockOrUnlockWindow(SoulWeakenMainBtnInfo _state)
    {
        string infoStr = "1. Clear stage\n\n2. Reach certain VIP level to unlock new slot";
        // Conditions are looked up by the integer value of the button's turned type.
        string a = DataBaseManager<HKTableManager_turned_open_conditions, table_turned_open_conditions>.GetInstance().GetADataById((int)_state.turnedItem.turnedType).target_desc_i18n;
        string[] arr = a.Split('#');
        string str = string.Empty;
        // Each '#'-separated part is numbered from 1 and followed by a blank line, so "A#B"
        // becomes "1.A", a blank line, "2.B", a blank line.
        for (int i = 0; i < arr.Length; i++)
        {
            str += (i + 1) + "." + arr[i] + "\n\n";
        }
        infoStr = str;

    }

    void OnBtnClick()
    {
        UIButton btn = UIButton.current;
        if (btn == btn_CloseSelf)
        {
            // Closing also closes both sub-windows this screen may have opened.
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.TrunedWindowTemp, true);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.SoulWeakenInfoWindow, true);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.SoulWeakenActiveWindow, true);
        }
        else if (btn == b_ChuZhan)
        {
            // Only the selected form's type id is sent; the deployed label changes only when
            // ShutDataTurnedTypeState runs again.
            HKRequestManager.getInstance().reqTurnedSaveId((int)cur_Select_Btn.turnedItem.turnedType);
        }

    }

    #region Clear & Destroy
    public override void OnClose()
    {
        // After the base close, the highlight is cleared, the hero's turned data runs OneBianShen,
        // and the main city manager rechecks its turned tips.
        base.OnClose();
        cur_Select_Btn.s_Select.gameObject.SetActive(false);
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.TurnedData.OneBianShen();
        HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().CheckTurnedTips();
    }

    /// <summary>
    /// 头像展示特效
    /// </summary>
    /// <param name="_state"></param>
    public void AvatarShowTime(HKSpriteDefine.HKPlayerState _state, GameObject _model_3d)
    {
        // Plays per-element show effects on the given model. Some effects attach to bones found by
        // name under the model; Ice and Poison use one effect on the model root, and states
        // without a case play nothing.
        string path = string.Empty;
        string sec_path = string.Empty;
        string thr_path = string.Empty;

        switch (_state)
        {
            case HKSpriteDefine.HKPlayerState.Fire:
                {
                    path = "FX/CH/CH_Holy_Fire/FX_CH_Evil_Fire_Show_start";
                    sec_path = "FX/CH/CH_Holy_Fire/FX_CH_Evil_Fire_Show_end";
                    // Fire puts its start effect on the pelvis bone with worldRotationZero set,
                    // and its end effect on the model root.
                    Transform trans = HKFindTools.GetControlInChildren(_model_3d.transform, "Bip01 Pelvis");

                    HKEffectDataBase ed1 = new HKEffectDataBase { path = path, worldRotationZero = true, effectBindPosType = EffectBindPosType.None };
                    HKEffectDataBase ed2 = new HKEffectDataBase { path = sec_path, effectBindPosType = EffectBindPosType.None };

                    HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(ed1, trans.gameObject);
                    HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(ed2, _model_3d);
                }
                break;
            case HKSpriteDefine.HKPlayerState.Ice:
                {
                    path = "FX/CH/CH_Holy_Ice/FX_CH_Holy_Ice_Show";
                    HKEffectDataBase ed1 = new HKEffectDataBase { path = path, effectBindPosType = EffectBindPosType.None };
                    HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(ed1, _model_3d);
                }
                break;
            case HKSpriteDefine.HKPlayerState.Wind:
                {
                    path = "FX/CH/CH_Holy_Wind/FX_CH_Holy_Wind_Show";
                    sec_path = "FX/CH/CH_Holy_Wind/FX_CH_Holy_Wind_Show_R_wuqi";
                    thr_path = "FX/CH/CH_Holy_Wind/FX_CH_Holy_Wind_Show_L_wuqi";
                    // Wind places its two weapon effects on the Prop1 and Prop2 bones before
                    // starting the main effect on the root.
                    Transform trans = HKFindTools.GetControlInChildren(_model_3d.transform, "Bip01 Prop1");

                    Transform trans1 = HKFindTools.GetControlInChildren(_model_3d.transform, "Bip01 Prop2");

                    HKEffectDataBase ed1 = new HKEffectDataBase { path = path, effectBindPosType = EffectBindPosType.None };
                    HKEffectDataBase ed2 = new HKEffectDataBase { path = sec_path, effectBindPosType = EffectBindPosType.None };
                    HKEffectDataBase ed3 = new HKEffectDataBase { path = thr_path, effectBindPosType = EffectBindPosType.None };

                    HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(ed2, trans.gameObject);
                    HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(ed3, trans1.gameObject);
                    HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(ed1, _model_3d);
                }
                break;
            case HKSpriteDefine.HKPlayerState.Poison:
                {
                    path = "FX/CH/CH_Evil_Du/FX_CH_Evil_Du_Show";
                    HKEffectDataBase ed1 = new HKEffectDataBase { path = path, effectBindPosType = EffectBindPosType.None };
                    HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(ed1, _model_3d);
                }
                break;
            case HKSpriteDefine.HKPlayerState.Light:
                {
                    path = "FX/CH/CH_Holy_Light/FX_CH_Holy_Light_Show";
                    sec_path = "FX/CH/CH_Holy_Light/FX_CH_Holy_Light_Show_wuqi";
                    Transform trans = HKFindTools.GetControlInChildren(_model_3d.transform, "Bip01 Prop1");

                    HKEffectDataBase ed1 = new HKEffectDataBase { path = path, effectBindPosType = EffectBindPosType.None };
                    HKEffectDataBase ed2 = new HKEffectDataBase { path = sec_path, effectBindPosType = EffectBindPosType.None };

                    HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(ed2, trans.gameObject);
                    HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(ed1, _model_3d);
                }
                break;
            case HKSpriteDefine.HKPlayerState.Thunder:
                {
                    path = "FX/CH/CH_Evil_Bolt/FX_CH_Evil_Bolt_Show";
                    sec_path = "FX/CH/CH_Evil_Bolt/FX_CH_Evil_Bolt_Show_wuqi";
                    Transform trans = HKFindTools.GetControlInChildren(_model_3d.transform, "Bip01 Prop1");

                    HKEffectDataBase ed1 = new HKEffectDataBase { path = path, effectBindPosType = EffectBindPosType.None };
                    HKEffectDataBase ed2 = new HKEffectDataBase { path = sec_path, effectBindPosType = EffectBindPosType.None };

                    HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(ed2, trans.gameObject);
                    HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(ed1, _model_3d);
                }
                break;
        }

    }

    /// <summary>
    /// 播放绑点特效，可以增加仍然武器特效
    /// </summary>
    /// <param name="_model_3d"></param>
    /// <param name="_path"></param>
    /// <param name="_bonePath"></param>
    /// <param name="_boneName"></param>
    private void PalyTurnedFX(GameObject _model_3d, string _path, string _bonePath, string _boneName, string _boneNameSec)
    {
        // Plays _bonePath on the bone named _boneName and _path on the model root. When _boneName
        // is non-empty, it plays _path a second time on the _boneNameSec bone.
        Transform trans = HKFindTools.GetControlInChildren(_model_3d.transform, _boneName);

        HKEffectDataBase ed1 = new HKEffectDataBase { path = _bonePath, effectBindPosType = EffectBindPosType.None };
        HKEffectDataBase ed2 = new HKEffectDataBase { path = _path, effectBindPosType = EffectBindPosType.None };

        HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(ed1, trans.gameObject);
        HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(ed2, _model_3d);

        if (!string.IsNullOrEmpty(_boneName))
        {
            Transform trans2 = HKFindTools.GetControlInChildren(_model_3d.transform, _boneNameSec);
            HKEffectDataBase ed3 = new HKEffectDataBase { path = _path, effectBindPosType = EffectBindPosType.None };
            HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(ed3, trans2.gameObject);
        }
    }

    /// <summary>
    /// 获取模型
    /// </summary>
    public void GetAvatar(HKTurnedDefine.HkTurnedItem _item, HKUINativeComponent _com, bool _isYulan = false)
    {
        // The model path comes from the turn element that HKTurnManager returns for the item's
        // type.
        HKTurnedDefine.HKTurnelement tu = HKSingletonMonoBehaviour<HKTurnManager>.GetInstance().GetTurnelement(_item.turnedType);

        GameObject temp_spriteitem = HKSingletonMonoBehaviour<HKLoadSpriteManager>.GetInstance().LoadSpriteByFullPath(tu.avator);

        Animator temp_animator_script = temp_spriteitem.GetComponent<Animator>();

        // In preview mode, go_TargetTurned and the HKHeroTurnedL setup are skipped, so preview
        // loads leave the main model state alone.
        if (!_isYulan)
        {
            go_TargetTurned = temp_spriteitem;
            temp_animator_script.applyRootMotion = false;

            HKHeroTurnedL temp_script_heroturned = go_TargetTurned.GetComponent<HKHeroTurnedL>();
            if (temp_script_heroturned == null)
            {
                temp_script_heroturned = go_TargetTurned.AddComponent<HKHeroTurnedL>();
            }
            temp_script_heroturned.animator = temp_animator_script;
            // The component gets a clone of the hero's data, not the hero's own instance.
            temp_script_heroturned.Data = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.HKClone();
        }

        // The Show animation and its effects play only for forms that are already open.
        if (_item.IsOpen)
        {
            temp_animator_script.Play("Show");
            AvatarShowTime(_item.turnedType, temp_spriteitem);
        }

        temp_spriteitem.GetComponent<CharacterController>().enabled = false;

        if (temp_spriteitem != null && _com != null)
        {
            // The native component takes the model and destroys it through the callback. It is
            // shown at scale 130, turned 180 degrees about Y, and can be dragged.
            _com.SetNativeModel
                (temp_spriteitem, NativeModelType.RoleModel, (_o) =>
                 {
                     GameObject.Destroy(_o);
                 }
                )
                .SetLocalScale(130).SetLocalPos(-20, -350, 2000).SetLocalEulerAngles(0, 180, 0).SetDrag(true);
        }
    }


    /// <summary>
    /// 播放升星成功特效
    /// </summary>
    /// <param name="_play"></param>
    public void PlayUpFx(bool _play)
    {
        // Passes the flag through to the UI manager's PlayUIEffect with p_UpStar.
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(p_UpStar, _play, false);
    }

    /// <summary>
    /// 播放特效2
    /// </summary>
    /// <param name="_com"></param>
    /// <param name="_parent"></param>
    public void PlayFx(HKUINativeComponent _com, Transform _parent, bool _isMain = true)
    {
        // Both slots load the same prefab once and register it with the component only at
        // creation. Later calls just re-parent it under _parent at zero offset and unit scale, so
        // a different _com on a later call is not registered.
        if (_com != null)
        {
            if (_isMain)
            {
                if (SelectSkillMianFx == null)
                {
                    SelectSkillMianFx = HKSingletonMonoBehaviour<HKLoadSpriteManager>.GetInstance().LoadSpriteByFullPath("FX/UI/FX_UI_Bianshen");
                    _com.SetNativeModel(SelectSkillMianFx, NativeModelType.EffectModel);
                }
                SelectSkillMianFx.transform.parent = _parent;
                SelectSkillMianFx.transform.localPosition = Vector3.zero;
                SelectSkillMianFx.transform.localScale = Vector3.one;
            }
            else
            {
                if (SelectSkillChildFx == null)
                {
                    SelectSkillChildFx = HKSingletonMonoBehaviour<HKLoadSpriteManager>.GetInstance().LoadSpriteByFullPath("FX/UI/FX_UI_Bianshen");
                    _com.SetNativeModel(SelectSkillChildFx, NativeModelType.EffectModel);
                }
                SelectSkillChildFx.transform.parent = _parent;
                SelectSkillChildFx.transform.localPosition = Vector3.zero;
                SelectSkillChildFx.transform.localScale = Vector3.one;
            }
        }
    }

    /// <summary>
    /// 播放特效，紫图切巡
    /// </summary>
    /// <param name="_com"></param>
    /// <param name="_path"></param>
    public void PlayFx(HKUINativeComponent _com, string _path)
    {
        if (_com != null)
        {
            if (fx_obj != null)
            {
                GameObject.Destroy(fx_obj);
            }
            fx_obj = HKSingletonMonoBehaviour<HKLoadSpriteManager>.GetInstance().LoadSpriteByFullPath(_path);

            Assets.HKBaseRes.HKArtScripts.HKSelfDestroy t0 = fx_obj.GetComponent<Assets.HKBaseRes.HKArtScripts.HKSelfDestroy>();
            // When the prefab carries HKSelfDestroy, a delayed destroy is scheduled after its
            // destroyTime. The delegate reads fx_obj when it runs, so it destroys whatever fx_obj
            // holds at that moment.
            if (t0 != null) HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(t0.destroyTime, () => { if (fx_obj != null) Destroy(fx_obj); }); //兼容一下

             _com.SetNativeModel(fx_obj, NativeModelType.EffectModel);
            // The effect is parented under the component after registering, at zero offset and
            // unit scale.
            fx_obj.transform.parent = _com.transform;
            fx_obj.transform.localPosition = Vector3.zero;
            fx_obj.transform.localScale = Vector3.one;
        }
    }
    #endregion

    #region 计算战力
    /// <summary>
    /// 获取当前显示的战斗力
    /// </summary>
    /// <returns></returns>
    public int GetPowerShow()
    {
        // Sums the star, skill and advancement panel values of the open active window for the
        // selected form; with 1200, 300 and 500 the label shows 2000.
        int sumPower = 0;

        SoulWeakenActiveWindow activeWin = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<SoulWeakenActiveWindow>(HKUIDefine.WindowType.SoulWeakenActiveWindow);

        int starGrades = activeWin.g_UpStarPanel.GetComponent<SoulWeakenUpStarPanel>().GetStarUpPower(DataBaseManager<HKSpriteBaseModelManager, table_monster_model>.GetInstance().GetTurnedData(cur_Select_Btn.turnedItem.id));

        int skillGrades = activeWin.g_UpSkillPanel.GetComponent<SoulWeakenUpSkillPanel>().GetSkillPanelPower(cur_Select_Btn.turnedItem.turnedType);

        int jinShengGrades = activeWin.g_JinShengPanel.GetComponent<SoulWeakenJinShengPanel>().GetJinShengPower(cur_Select_Btn.turnedItem);

        sumPower = starGrades + skillGrades + jinShengGrades;

        HKDebug.Log("现在的sumPower = " + sumPower);
        return sumPower;

    }

    /// <summary>
    /// 是否拥有进阶石
    /// </summary>
    /// <param name="_type">1、代表通用 2 代表有进阶石</param>
    public bool IsHasTongYong_UpStar(int _type = 1)
    {
        // With _type 1, the count of item 2001 is compared with limit_soul_stone. Any other value
        // compares the count of the level's need_item_id with the same limit.
        table_turned_level data = DataBaseManager<HKSpriteBaseModelManager, table_monster_model>.GetInstance().GetTurnedData(cur_Select_Btn.turnedItem.id);

        int c_tongyong = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetCountByItemModelId(2001);

        if (_type == 1)
        {
            return c_tongyong >= data.limit_soul_stone;
        }
        else
        {
            int c_shenshengzhizheng = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetCountByItemModelId(data.need_item_id);

            return c_shenshengzhizheng >= data.limit_soul_stone;
        }

    }

    #endregion

    #region 引导相关
    //激活按钮
    public void GuideJihuo()
    {
        // During the guide this hides the info window's close button.
        SoulWeakenChaKanInfo win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<SoulWeakenChaKanInfo>(HKUIDefine.WindowType.SoulWeakenInfoWindow);
        SoulWeakenChaKanInfo win1 = win.GetComponent<SoulWeakenChaKanInfo>();
        UIButton b_Close = win1.b_Close;
        UIButton b_ShengXing = win1.b_ShengXing;

        b_Close.gameObject.SetActive(false);
    }

    public void GuideProgress(HKGuideBaseData _baseData)
    {
        // Logs only for guide step sequence 1; every other step and a null argument do nothing.
        if (_baseData != null && _baseData.sequence == 1)
        {
            HKDebug.LogOrange("引导第一步。。。。");
        }
    }

    public void GuideClear()
    {
        HKDebug.Log("引导完毕，处理后续事件");
    }

    public string GetInstanceName()
    {
        // Returns the same full type name OnOpen registers with the guide manager.
        return this.GetType().FullName;
    }
    #endregion
}
