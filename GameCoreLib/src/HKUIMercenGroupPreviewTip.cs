/*
 * Drives a popup that previews mercenary group bonds, with a list of groups on the left and a
 * panel for the selected group on the right. Opening the popup loads the first-star group rows,
 * sorts them, fills the list and selects the first entry. Each selection rebuilds the right panel
 * from the table row for that group's current star: combat power, member models with a linking
 * effect, bonus stats and the activate button. Activation is requested by id and confirmed through
 * ActivateBack, which redraws the entry and marks the parent UI to refresh when the popup closes.
 * Every redraw and every close cancels the shared vp_Timer handle for a delayed effect.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using CatLib;

public class HKUIMercenGroupPreviewTip : MonoBehaviour
{
    public GameObject closeObj;
    public UIButton btnClose;
    public AdvenceListContent m_wrap;
    /// <summary>
    /// Entry currently highlighted in the left list. SetRightData, SetBtnState and RequestActivate
    /// read its model, so it must be set before they run.
    /// </summary>
    private HKUIMercenGroupItem currItem;
    public UILabel labelPower; //战力

    public HKUIMercenGroupMercenItem[] mercenItems;
    public HKUIParticleComponent mercensEffect;//转动的特效
    public UISprite spriteMercenItemBG;//星阵背景图

    public UILabel labelGroupName;//星阵名称
    public UILabel[] labelPropertys;//属性
    public HKUIParticleComponent btnFx;//按钮上的特效
    public UIButton btnActivate;
    public GameObject activateMaxLevel;

    private HKUIMercenGroupUI parentUI;
    /// <summary>
    /// Reset by Init and set by ActivateBack. When it is true, OnClose tells parentUI to reload its
    /// data.
    /// </summary>
    private bool refreshParentUI;

    /// <summary>
    /// Handle of the pending one-second effect delay started in SetMercenItems. It is null when no
    /// delay is pending.
    /// </summary>
    private vp_Timer.Handle effectVPTimer;

    /// <summary>
    /// Both close targets route to OnClose, and list clicks route to OnItemClick.
    /// </summary>
    void Awake()
    {
        UIEventListener.Get(closeObj).onClick += OnCloseWin;
        UIEventListener.Get(btnClose.gameObject).onClick += OnCloseWin;
        EventDelegate.Add(btnActivate.onClick, OnBtnClick);
        m_wrap.onItemClick += OnItemClick;
    }

    /// <summary>
    /// Must run before the popup can close, because OnClose may call parentUI.RefreshData.
    /// </summary>
    public void Init(HKUIMercenGroupUI _parentUI)
    {
        refreshParentUI = false;
        parentUI = _parentUI;
    }

    public void OnOpen()
    {
        gameObject.SetActive(true);
        SetData();
    }

    public void OnClose()
    {
        // Cancels a pending effect delay before hiding, so its callback cannot run on the hidden
        // popup. Clearing the highlight means the next opening has no previous item to deselect.
        ClearTimer();
        if(null != currItem)
        {
            currItem.ChangeSelect(false);
            currItem = null;
        }
        gameObject.SetActive(false);
        if (refreshParentUI)
        {
            parentUI.RefreshData();
        }
    }

    private void OnCloseWin(GameObject go)
    {
        OnClose();
    }

    private void OnBtnClick()
    {
        // NGUI sets UIButton.current to the button whose onClick is running, so this handler acts
        // only for btnActivate.
        UIButton tempUIButton = UIButton.current;
        if (tempUIButton == btnActivate)
        {
            RequestActivate();
        }
    }

    private void SetData()
    {
        SetLeftData();
    }

    private void SetLeftData()
    {
        List<table_mercen_group> grouplist = DataBaseManager<HKMercenGroupManager, table_mercen_group>.GetInstance().GetDatasByFirstStar();
        List<HKUIMercenGroupItemModel> datalist = new List<HKUIMercenGroupItemModel>();
        for (int i = 0, imax = grouplist.Count; i < imax; i++)
        {
            datalist.Add(new HKUIMercenGroupItemModel(grouplist[i]));
        }
        if (datalist.Count > 1)
        {
            // OrderBy is stable, so the second sort makes activateType the primary key and ids
            // stay ascending within each type. For example, (id 5, type 2), (id 3, type 1), (id 2,
            // type 2) becomes ids 3, 2, 5.
            datalist = datalist.OrderBy(l => l.data.id).OrderBy(l => l.activateType).ToList();
        }
        m_wrap.setData(datalist.ConvertAll(l => (object)l));
        // Selects the first row after sorting, so the right panel is filled as soon as the popup
        // opens.
        OnItemClick(m_wrap.GetItem(0));
    }

    /// <summary>
    /// Plays the selection sound, moves the highlight from the previous entry to this one, and
    /// redraws the right panel for it.
    /// </summary>
    private void OnItemClick(BaseListItem _baseItem)
    {
        HKUIMercenGroupItem item = _baseItem as HKUIMercenGroupItem;
        HKAudio.Play(HKUIButton.ButtonSoundDic[HKUIButton.SoundType.选中item]);
        if (null != currItem)
        {
            currItem.ChangeSelect(false);
        }
        currItem = item;
        currItem.ChangeSelect(true);
        SetRightData();
    }

    public void SetRightData(bool _isActivateBack = false)
    {
        // A negative star is clamped to 0 only for the table lookup. SetProperty still receives
        // the unclamped currStar.
        int _currStar = currItem.GetData().currStar;
        if(_currStar < 0)
        {
            _currStar = 0;
        }
        table_mercen_group data = DataBaseManager<HKMercenGroupManager, table_mercen_group>.GetInstance().GetDataById(currItem.GetData().data.id, _currStar);
        int _activateType = currItem.GetData().activateType;
        SetPower(data);
        SetMercenItems(data, _isActivateBack, _activateType);
        SetProperty(data, _activateType, currItem.GetData().currStar);
        SetBtnState(_activateType);
    }

    /// <summary>
    /// Estimates combat power as the sum of fourteen terms, each truncated to int. Flat bonuses are
    /// multiplied by their power factor. Percentage bonuses are applied to the hero's current stat
    /// and then multiplied by the same factor. For example, hp 100 with an HP factor of 0.5 adds
    /// 50, and hp_percent 0.1 on a hero with hp_max 2000 adds 100 at that factor.
    /// </summary>
    private void SetPower(table_mercen_group data)
    {
        // Factors are read from power config rows by fixed ids, each matching the stat named in
        // its comment.
        float factorHP = DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance().GeTablePowerConfigModel(1).exchange_value;//hp系数
        float factorAtk = DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance().GeTablePowerConfigModel(7).exchange_value;//攻击系数
        float factorDef = DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance().GeTablePowerConfigModel(8).exchange_value;//防御系数
        float factorCrt = DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance().GeTablePowerConfigModel(9).exchange_value;//暴击系数
        float factorCrtTe = DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance().GeTablePowerConfigModel(10).exchange_value;//暴击抵抗系数
        float factorDmgUp = DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance().GeTablePowerConfigModel(12).exchange_value;//增伤系数
        float factorDmgDown = DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance().GeTablePowerConfigModel(11).exchange_value;//减伤系数
        int unlockHp = (int)(data.hp * factorHP);
        int unlockAtk = (int)(data.attack * factorAtk);
        int unlockDef = (int)(data.defence * factorDef);
        int unlockCrt = (int)(data.critical * factorCrt);
        int unlockCrtTe = (int)(data.critical_break * factorCrtTe);
        int unlockAddHurt = (int)(data.hurt_add * factorDmgUp);
        int unlockRedhurt = (int)(data.hurt_red * factorDmgDown);
        // The percentage terms use the live hero stats, so the shown power follows the hero as
        // well as the table row.
        HKSpriteData HeroData = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data;
        int PerU_Hp = (int)(data.hp_percent * HeroData.hp_max * factorHP);
        int PerU_Atk = (int)(data.attack_percent * HeroData.attack * factorAtk);
        int PerU_Def = (int)(data.defence_percent * HeroData.defence * factorDef);
        int PerU_Crt = (int)(data.critical_percent * HeroData.critical * factorCrt);
        int PerU_CrtTe = (int)(data.critical_break_percent * HeroData.critical_break * factorCrtTe);
        int PerU_AddHurt = (int)(data.hurt_add_percent * HeroData.hurt_add * factorDmgUp);
        int PerU_Redhurt = (int)(data.hurt_red_percent * HeroData.hurt_red * factorDmgDown);
        int _totalPower = unlockHp + unlockAtk + unlockDef + unlockCrt + unlockCrtTe + unlockAddHurt
            + unlockRedhurt + PerU_Hp + PerU_Atk + PerU_Def + PerU_Crt + PerU_CrtTe + PerU_AddHurt + PerU_Redhurt;
        labelPower.text = _totalPower.ToString();
    }

    /// <summary>
    /// Shows one model slot per '&amp;'-separated id in mercen_model_ids and hides the unused
    /// slots. The id count must not exceed mercenItems.Length, and each id must parse as an int.
    /// The background grows by 100 per member plus 8, so 3 ids give a height of 308.
    /// </summary>
    public void SetMercenItems(table_mercen_group data, bool _isActivateBack, int _activateType)
    {
        // Cancels any delayed effect left from a previous selection, so it cannot fire over this
        // group.
        ClearTimer();
        string str = data.mercen_model_ids; //星阵的出现在的英雄模型ID，用&隔开
        string[] ids = str.Split('&');
        for (int i = 0; i < mercenItems.Length; i++)
        {
            mercenItems[i].gameObject.SetActive(i < ids.Length);
        }
        for (int i = 0; i < ids.Length; i++)
        {
            mercenItems[i].SetData(int.Parse(ids[i]), data.star);
        }
        spriteMercenItemBG.height = ids.Length * 100 + 8;
        // On a normal redraw, the linking effect is shown only if the group id is in
        // mercenGroupDic; otherwise a count of 0 is passed.
        if (!_isActivateBack)
        {
            if (HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().mercenGroupDic.ContainsKey(data.id))
            {
                ShowMercenItemsEffect(ids.Length);
            }
            else
            {
                ShowMercenItemsEffect(0);
            }
            return;
        }
        // After an activation reply, a group above star 1 shows the effect at once. At star 1 or
        // below, the effect waits one second, and the handle is kept so ClearTimer can cancel it.
        if(data.star > 1)
        {
            ShowMercenItemsEffect(ids.Length);
        }
        else
        {
            ClearTimer();
            effectVPTimer = new vp_Timer.Handle();
            vp_Timer.In(1f, () =>
            {
                ShowMercenItemsEffect(ids.Length);
            }, effectVPTimer);
        }
    }

    private void ClearTimer()
    {
        if (effectVPTimer != null)
        {
            effectVPTimer.Cancel();
            effectVPTimer = null;
        }
    }

    /// <summary>
    /// Only member counts 2, 3 and 4 have a named effect and an offset. Any other count, including
    /// 0, passes an empty name with the false flag and leaves the position unchanged.
    /// </summary>
    private void ShowMercenItemsEffect(int _num)
    {
        string effectName = string.Empty;
        Vector3 effectPos = Vector3.zero;
        if(_num == 2)
        {
            effectName = "FX/UI/FX_UI_lianhe_01";
            effectPos = new Vector3(0, -50, 0);
        }
        else if (_num == 3)
        {
            effectName = "FX/UI/FX_UI_lianhe_02";
            effectPos = new Vector3(3, -57, 0);
        }
        else if (_num == 4)
        {
            effectName = "FX/UI/FX_UI_lianhe_03";
            effectPos = new Vector3(3, -157, 0);
        }
        if (!string.IsNullOrEmpty(effectName))
        {
            mercensEffect.ShowEffect(effectName);
            mercensEffect.transform.localPosition = effectPos;
        }
        else
        {
            mercensEffect.ShowEffect(effectName,false);
        }
    }

    /// <summary>
    /// Lists up to labelPropertys.Length positive bonuses in a fixed stat order, flat bonuses first
    /// and percentages after. For type 1, the row for the next star (currStar + 1) is shown instead
    /// of the current one. Types 1 and 3 use H_D53448 instead of H_1ECD9B.
    /// </summary>
    private void SetProperty(table_mercen_group _data, int _activateType, int _currStar)
    {
        table_mercen_group data = _data;
        string color = HKFontColorDefine.H_1ECD9B;
        if (_activateType == 1)
        {
            data = DataBaseManager<HKMercenGroupManager, table_mercen_group>.GetInstance().GetDataById(_data.id, _currStar + 1);
        }
        if (_activateType == 1 || _activateType == 3)
        {
            color = HKFontColorDefine.H_D53448;
        }
        // Star 0 is labelled as basic stats; star 2, for example, reads "2-star Bond".
        labelGroupName.text = data.star > 0 ? string.Format("{0}-star Bond", data.star) : "Basic stats";
        // index is the next free label slot. Each SetLabelProperty call advances it only when a
        // line is written.
        int index = 0;
        string str = GetAddProperty(HKMercensDefine.MercenGroupAddProType.Hp, true, data.hp);
        SetLabelProperty(str, index, color, out index);
        str = GetAddProperty(HKMercensDefine.MercenGroupAddProType.Atk, true, data.attack);
        SetLabelProperty(str, index, color, out index);
        str = GetAddProperty(HKMercensDefine.MercenGroupAddProType.Def, true, data.defence);
        SetLabelProperty(str, index, color, out index);
        str = GetAddProperty(HKMercensDefine.MercenGroupAddProType.CRT, true, data.critical);
        SetLabelProperty(str, index, color, out index);
        str = GetAddProperty(HKMercensDefine.MercenGroupAddProType.CRT_RED, true, data.critical_break);
        SetLabelProperty(str, index, color, out index);
        str = GetAddProperty(HKMercensDefine.MercenGroupAddProType.HurtUp, true, data.hurt_add);
        SetLabelProperty(str, index, color, out index);
        str = GetAddProperty(HKMercensDefine.MercenGroupAddProType.HurtDown, true, data.hurt_red);
        SetLabelProperty(str, index, color, out index);
        str = GetAddProperty(HKMercensDefine.MercenGroupAddProType.Hp, false, data.hp_percent);
        SetLabelProperty(str, index, color, out index);
        str = GetAddProperty(HKMercensDefine.MercenGroupAddProType.Atk, false, data.attack_percent);
        SetLabelProperty(str, index, color, out index);
        str = GetAddProperty(HKMercensDefine.MercenGroupAddProType.Def, false, data.defence_percent);
        SetLabelProperty(str, index, color, out index);
        str = GetAddProperty(HKMercensDefine.MercenGroupAddProType.CRT, false, data.critical_percent);
        SetLabelProperty(str, index, color, out index);
        str = GetAddProperty(HKMercensDefine.MercenGroupAddProType.CRT_RED, false, data.critical_break_percent);
        SetLabelProperty(str, index, color, out index);
        str = GetAddProperty(HKMercensDefine.MercenGroupAddProType.HurtUp, false, data.hurt_add_percent);
        SetLabelProperty(str, index, color, out index);
        str = GetAddProperty(HKMercensDefine.MercenGroupAddProType.HurtDown, false, data.hurt_red_percent);
        SetLabelProperty(str, index, color, out index);
        // Hides the labels after the last written slot. For example, with only HP and ATK%
        // positive, slots 0 and 1 show and the rest hide.
        for (int i = 0; i < labelPropertys.Length; i++)
        {
            labelPropertys[i].gameObject.SetActive(i < index);
        }
    }

    /// <summary>
    /// Builds a "NAME   +value" line. Flat values are printed as they are, and percentage values go
    /// through CommonTools.ConvertAddValue. A value of zero or below, or a type outside the switch,
    /// returns an empty string, so that stat is skipped.
    /// </summary>
    private string GetAddProperty(HKMercensDefine.MercenGroupAddProType _type, bool _isAddNum, float _num)
    {
        string str = string.Empty;
        switch (_type)
        {
            case HKMercensDefine.MercenGroupAddProType.Hp:
                str = "HP"; 
                break;
            case HKMercensDefine.MercenGroupAddProType.Atk:
                str = "ATK";
                break;
            case HKMercensDefine.MercenGroupAddProType.Def:
                str = "DEF";
                break;
            case HKMercensDefine.MercenGroupAddProType.CRT:
                str = "Crit.";
                break;
            case HKMercensDefine.MercenGroupAddProType.CRT_RED:
                str = "Crit. Res.";
                break;
            case HKMercensDefine.MercenGroupAddProType.HurtUp:
                str = "DMG Inc.";
                break;
            case HKMercensDefine.MercenGroupAddProType.HurtDown:
                str = "DMG Reduc.";
                break;
        }
        if (!string.IsNullOrEmpty(str) && _num > 0)
        {
            if (_isAddNum)
            {
                str = string.Format("{0}   +{1}", str, _num);
            }
            else
            {
                str = string.Format("{0}   +{1}", str, CommonTools.ConvertAddValue(_num));
            }
            return str;
        }
        return string.Empty;
    }

    /// <summary>
    /// Writes str into slot i wrapped in NGUI color markup and returns the next slot through outi.
    /// An empty string or a full label array leaves the slot count unchanged.
    /// </summary>
    private void SetLabelProperty(string str , int i , string color,out int outi)
    {
        if (i >= labelPropertys.Length)
        {
            outi = i;
            return;
        }
        if (!string.IsNullOrEmpty(str))
        {
            labelPropertys[i].text = string.Format("[{1}]{0}[-]", str , color);
            i++;
            str = string.Empty;
        }
        outi = i;
    }

    /// <summary>
    /// Type 1 is the only case that shows the glow effect and an enabled activate button.
    /// Otherwise, a max-level group shows activateMaxLevel in place of the button, and a group
    /// below max level shows the button disabled.
    /// </summary>
    private void SetBtnState(int _activateType)
    {
        if(_activateType == 1)
        {
            SetCanRewardFxShow(true);
            btnActivate.gameObject.SetActive(true);
            
            CommonTools.SetBtnState(btnActivate, true);
            activateMaxLevel.gameObject.SetActive(false);
        }
        else
        {
            SetCanRewardFxShow(false);
            bool ismax = currItem.GetData().isMaxLevel;
            activateMaxLevel.gameObject.SetActive(ismax);
            btnActivate.gameObject.SetActive(!ismax);
            if (!ismax)
            {
                CommonTools.SetBtnState(btnActivate, false);
            }
        }
    }


    private void SetCanRewardFxShow(bool _showFx)
    {
        btnFx.ShowEffect("FX/UI/FX_UI_ZB_Shaoguang_Chang", _showFx);
    }

    /// <summary>
    /// Only sends the request; the UI changes when ActivateBack is called with the reply.
    /// </summary>
    private void RequestActivate()
    {
        int id = currItem.GetData().data.id;
        HKRequestMercenManager.RequestActivate(id);
    }

    public void ActivateBack(int _id,int _star)
    {
        // Set before the id check, so any activation reply makes the parent refresh on close, even
        // if another group is now selected.
        refreshParentUI = true;
        if(currItem.GetData().data.id != _id)
        {
            return;
        }
        ClearTimer();
        HKAudio.Play("Sound_UI_Mercen_Upgrade");
        HKMercenNetData.ShowCommonUpLevelEffect("Activated");
        // Finds the activated group's model in the list and redraws its row. It then redraws the
        // right panel with _isActivateBack set to true, so SetMercenItems takes the
        // activation-reply effect path.
        List<object> list = m_wrap.GetDataList();
        for (int i = 0, imax = list.Count; i < imax; i++)
        {
            HKUIMercenGroupItemModel model = list[i] as HKUIMercenGroupItemModel;
            if (model.data.id == _id)
            {
                m_wrap.RefReshItem(model);
                SetRightData(true);
                break;
            }
        }
    }
    /// <summary>
    /// 测试激活特效
    /// </summary>
    public void Test()
    {
        // Plays the same sound and banner as ActivateBack without touching list data or the parent
        // refresh flag.
        ClearTimer();
        HKAudio.Play("Sound_UI_Mercen_Upgrade");
        HKMercenNetData.ShowCommonUpLevelEffect("Activated");
    }
}
