using System.Collections.Generic;

/// <summary>
/// Daily sign-in state, as the server reports it: the days signed this period, the accumulated
/// sign-in boxes already claimed, and whether today is signed.
/// </summary>
public class HKSignInDataManager : HKSingletonMonoBehaviour<HKSignInDataManager>
{
    /// <summary>Days signed in this period.</summary>
    public List<int> signinDayList = new List<int>();

    /// <summary>Ids of the accumulated sign-in boxes already claimed.</summary>
    public List<int> SigninRewardList = new List<int>();

    /// <summary>True once today's sign-in is done.</summary>
    public bool todaySignIn;

    /// <summary>Marks a role created in this session (set by the role-creation window).</summary>
    public bool firstBuild;

    public void ClearData()
    {
        signinDayList.Clear();
        SigninRewardList.Clear();
        todaySignIn = false;
    }

    /// <summary>True while today is not signed yet (the welfare red dot).</summary>
    public bool HasNoSignIn()
    {
        return !todaySignIn;
    }
}
