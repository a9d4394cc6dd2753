namespace HKJingJiChang1V1Define
{
    /// <summary>
    /// 回复对方邀请的结果，以byte发给服务器
    /// </summary>
    public enum InvitaionResultType
    {
        // Guessed: 0 refuses, 1 agrees.
        Cancle = 0,
        Agree = 1,
    }
}
