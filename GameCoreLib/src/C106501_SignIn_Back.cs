using System.Collections.Generic;
using VelbeLio;

/// <summary>
/// The sign-in state (the answer to HKUISignInWindow's 106501 and to its sign-in 106502): Short the
/// count of days signed, an Int each (the day of the month); Short the count of the accumulated
/// boxes claimed, an Int each (the box id); Byte today signed (1). The command id and this layout,
/// HKSignInDataManager's fields in their order, are a guess: no code names them.
/// </summary>
public class C106501_SignIn_Back
{
    public static void parseData()
    {
        HKSignInDataManager _manager = HKSingletonMonoBehaviour<HKSignInDataManager>.GetInstance();
        _manager.ClearData();
        short _days = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < _days; i++)
        {
            _manager.signinDayList.Add(HKNetWorkMessageBack.ReadInt());
        }
        short _boxes = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < _boxes; i++)
        {
            _manager.SigninRewardList.Add(HKNetWorkMessageBack.ReadInt());
        }
        _manager.todaySignIn = HKNetWorkMessageBack.ReadByte() == 1;
        HKUISignInWindow _window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUISignInWindow>(HKUIDefine.WindowType.SignInWindow, false);
        if (_window != null && _window.gameObject.activeInHierarchy)
        {
            _window.RefershData();
        }
    }
}
