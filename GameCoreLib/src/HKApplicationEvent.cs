using UnityEngine;

/// <summary>
/// App-wide state the login and SDK flow share.
/// </summary>
public partial class HKApplicationEvent
{
    /// <summary>
    /// Parent of the pooled objects made at start (the "HKCommonPool" object).
    /// </summary>
    public static Transform commonPoolTransform;

    public static int GameServerId_from_Server;

    public static string sdkUserId;

    /// <summary>
    /// The occupation chosen in the create-role window.
    /// </summary>
    public static HKSpriteDefine.HKPlayerState createState;
}
