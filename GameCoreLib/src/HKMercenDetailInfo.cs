using UnityEngine;
using GameCoreLib;

/// <summary>
/// One mercenary's detail panel: its item card and the buttons that send it to fight, star it up
/// (jinjie), level it by feeding (tunshi) or raise its resonance. The buttons only hand the
/// mercenary to the delegates the owner sets.
/// </summary>
public class HKMercenDetailInfo : MonoBehaviour
{
    // The parameters are a guess: the code names only the delegate types, and the XLua bridge
    // gives the fight button another signature than the three others.
    public delegate void OnFightBtnClickDelegate(HKMercenBaseData _data, bool _fight);
    public delegate void OnJinjieBtnClickDelegate(HKMercenBaseData _data);
    public delegate void OnTunshiBtnClickDelegate(HKMercenBaseData _data);
    public delegate void OnResonanceBtnClickDelegate(HKMercenBaseData _data);

    public HKUIMercenItem mercenItem;
    public UILabel labelPower;
    public UIButton btnFight;
    public UIButton btnJinjie;
    public UIButton btnTunshi;
    public UIButton btnResonance;

    public OnFightBtnClickDelegate OnFightBtnClick;
    public OnJinjieBtnClickDelegate OnJinjieBtnClick;
    public OnTunshiBtnClickDelegate OnTunshiBtnClick;
    public OnResonanceBtnClickDelegate OnResonanceBtnClick;

    public HKMercenBaseData currData;

    void Awake()
    {
        if (btnFight != null) EventDelegate.Add(btnFight.onClick, OnBtnClick);
        if (btnJinjie != null) EventDelegate.Add(btnJinjie.onClick, OnBtnClick);
        if (btnTunshi != null) EventDelegate.Add(btnTunshi.onClick, OnBtnClick);
        if (btnResonance != null) EventDelegate.Add(btnResonance.onClick, OnBtnClick);
    }

    public void SetData(HKMercenBaseData _data)
    {
        currData = _data;
        if (_data == null)
        {
            return;
        }
        if (mercenItem != null)
        {
            mercenItem.SetData(_data);
        }
        if (labelPower != null)
        {
            labelPower.text = _data.PowerValue.ToString();
        }
    }

    /// <summary>
    /// Whether the mercenary shown is the one fighting beside the hero.
    /// </summary>
    public bool IsFighting
    {
        get
        {
            return currData != null && HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().mercenFightId == currData.id;
        }
    }

    void OnBtnClick()
    {
        UIButton btn = UIButton.current;
        if (currData == null)
        {
            return;
        }
        if (btn == btnFight)
        {
            if (OnFightBtnClick != null) OnFightBtnClick(currData, !IsFighting);
        }
        else if (btn == btnJinjie)
        {
            if (OnJinjieBtnClick != null) OnJinjieBtnClick(currData);
        }
        else if (btn == btnTunshi)
        {
            if (OnTunshiBtnClick != null) OnTunshiBtnClick(currData);
        }
        else if (btn == btnResonance)
        {
            if (OnResonanceBtnClick != null) OnResonanceBtnClick(currData);
        }
    }
}
