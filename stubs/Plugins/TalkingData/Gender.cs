// Stand-in for the TalkingData SDK: the player's gender (TDGAAccount.SetGender); named only by the script bridge.
// The members and numbers are the SDK's own.
public enum Gender
{
    UNKNOW = 0,
    MALE = 1,
    FEMALE = 2
}
