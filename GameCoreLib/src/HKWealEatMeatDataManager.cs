/*
 * Keeps the eat-meat activity state for the view and red dots. SetEatState maps byte codes 1, 2
 * and 3 to CannotReceive, CanReceive and Received, and any other code leaves the state unchanged.
 * CanShowRedDot is true only when the module is open and the state is CanReceive.
 */
using System;
using UnityEngine;

public class HKWealEatMeatDataManager : HKSingletonMonoBehaviour<HKWealEatMeatDataManager>
{
    /// <summary>
    /// Starts as CannotReceive, so no dot shows before a state is set.
    /// </summary>
    private WealReceiveState eatState = WealReceiveState.CannotReceive;
    public WealReceiveState EatState
    {
        get
        {
            return eatState;
        }
    }
    private string eatMeatTimeStr = string.Empty;
    public string EatMeatTimeStr
    {
        get
        {
            return eatMeatTimeStr;
        }
    }
    public void SetEatState(byte _state)
    {
        if (_state == 1)
        {
            eatState = WealReceiveState.CannotReceive;
        }
        else if (_state == 2)
        {
            eatState = WealReceiveState.CanReceive;
        }
        else if (_state == 3)
        {
            eatState = WealReceiveState.Received;
        }
    }
    public void SetEatTimeStr(string _eatTime)
    {
       // Keeps the text inside the last bracket pair: "a[x]b[10:00,12:00]" gives last piece
       // "10:00,12:00]" and then "10:00,12:00"; without '[' the whole string up to the first ']'
       // is kept.
       string [] strs = _eatTime.Split('[');
       string t = strs[strs.Length - 1];
       eatMeatTimeStr = t.Split(']')[0];
    }
    public bool CanShowRedDot()
    {
        bool _isCanShow = false;
        if (HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Weal_EatMeatGift))
        {
            if (eatState == WealReceiveState.CanReceive)
            {
                _isCanShow = true;
            }
        }
        return _isCanShow;
    }
}
