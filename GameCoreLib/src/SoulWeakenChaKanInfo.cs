using GameCoreLib;
using UnityEngine;
using static HKSpriteDefine;

/// <summary>
/// 变身查看: the info window of a form that is not open yet: its name, picture and what opens it.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.SoulWeakenInfoWindow, LayerType = WindowLayerType.ModalWindow)]
public class SoulWeakenChaKanInfo : HKUIWindowBase
{
    public UIButton b_Close;

    public UIButton b_ShengXing;

    public UILabel l_Name;

    public UISprite s_Icon;

    public UILabel l_Condition;

    public HKUIItem i_OpenItem;

    /// <summary>
    /// The form shown.
    /// </summary>
    [HideInInspector]
    public HKPlayerState curState = HKPlayerState.None;

    /// <summary>
    /// The second argument of SetWinInfo, kept as given (the callers pass 0).
    /// </summary>
    [HideInInspector]
    public int showType;

    [HideInInspector]
    public SoulWeakenMainBtnInfo btnInfo;

    void Awake()
    {
        if (b_Close != null)
        {
            EventDelegate.Add(b_Close.onClick, OnCloseClick);
        }
    }

    private void OnCloseClick()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.SoulWeakenInfoWindow, true);
    }

    /// <summary>
    /// Shows the form _state: its name and icon, and the condition and item that open it.
    /// </summary>
    public void SetWinInfo(HKPlayerState _state, int _type, SoulWeakenMainBtnInfo _info)
    {
        curState = _state;
        showType = _type;
        btnInfo = _info;
        SoulWeakenWindowData windowData = HKSingletonInst<SoulWeakenWindowData>.GetInstance();
        if (l_Name != null)
        {
            l_Name.text = windowData.GetSoulWeakenNameStrByType(_state);
        }
        if (s_Icon != null)
        {
            HKIconManager.SetImage(s_Icon, HKAtlasDefine.ITEM_ICON_N, windowData.GetMainIconNameByType(_state));
        }
        table_turned_open_conditions condition = DataBaseManager<HKTableManager_turned_open_conditions, table_turned_open_conditions>.GetInstance().GetADataById((int)_state);
        if (l_Condition != null)
        {
            l_Condition.text = condition != null ? condition.target_desc_i18n : string.Empty;
        }
        if (i_OpenItem != null)
        {
            i_OpenItem.gameObject.SetActive(condition != null && condition.open_item_id != 0);
            if (condition != null && condition.open_item_id != 0)
            {
                i_OpenItem.SetData(condition.open_item_id, CommonTools.HKUIItemType.ShowAutoTip);
            }
        }
    }
}
