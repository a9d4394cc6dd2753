/// <summary>
/// Command ids of the requests that name them by constant. Each id is the number its name
/// carries (HKGUILD_102216_... is 102216); the two RSP_VIP ids are the 104101 and 104102 that
/// their requests' comments give.
/// </summary>
public class HKMSGCODEDEFINE
{
    public const int HKARENA_102908_GET_SCORE_AND_RAND = 102908;
    public const int HKARENA_102909_GET_RAND_LIST = 102909;
    public const int HKARENA_102910_GET_MAIN_AWARD = 102910;
    public const int HKARENA_102911_GET_SAO_DANG = 102911;
    public const int HKFASHIONDEIFE_105201_REQ_REBIRTH = 105201;
    public const int HKFASHIONDEIFE_105202_REQ_REBIRTH = 105202;
    public const int HKGUILD_102216_GUILDOFFLINERREQ = 102216;
    public const int HKGUILD_102217_GUILDOFFLINR = 102217;
    public const int HKGUILD_102218_GUILDRECEIVEALTARGIFT = 102218;
    public const int HKGUILD_102220_GUILDSETLIMIT = 102220;
    public const int HKGUILD_102221_REQ_GUILDGETLOG = 102221;
    public const int HKGUILD_102236_REQ_GET_GUILDPRESTIGEREWARD = 102236;
    public const int HKGUILD_104902_REQ_GUILDOPENREDENVELOPE = 104902;
    public const int HKNotice_101113_HERO_DEAD = 101113;
    public const int HKPlayer_103501_TileUpdateTimeInfo = 103501;
    public const int HKPlayer_103505_TileSetting = 103505;
    public const int HKRequest_101121_CLEAR_FANGPAI = 101121;
    public const int HKSCENE_100012_REQ_ENTER_SCENE = 100012;
    public const int HKSCENE_103001_REQ_LEAVE = 103001;
    public const int HKScene_100907_Dam = 100907;
    public const int HKTOWER_105301_REQUEST_ENTER_TOWERUI = 105301;
    public const int HKTOWER_105302_REQUEST_BEST_RECORD_ROLE_INFO = 105302;
    public const int HKTOWER_105303_REQUEST_ENTER_TOWER = 105303;
    public const int HKTOWER_105304_REQUEST_EXIT_TOWER = 105304;
    public const int HKTOWER_105306_REQUEST_ENTER_TOWER_AGAIN = 105306;
    public const int HKTOWER_105310_REQUEST_DARK_TOWER_RESET = 105310;
    public const int HKTOWER_105311_REQUEST_DARK_TOWER_SWEEP = 105311;
    public const int HKTask_100862_GetXuanShangTaskReward = 100862;
    public const int PEERAG_103404_REQ_REWARD = 103404;
    public const int PEERAG_103405_REQ_BUY_SHOP_ITEM = 103405;
    public const int PEERAG_103406_REQ_GET_SHOP_INFO = 103406;
    public const int RSP_VIP_BUY_SUPER_PACKAGE = 104101;
    public const int RSP_VIP_RECEIVE_DAY_REWARD = 104102;

    public class HKMsgCodeDefine
    {
        public const int Faguan_108702_RequestLevelUp = 108702;
        public const int Faguan_108703_RequestUpStage = 108703;
        public const int Faguan_108704_RequestZhuling = 108704;
        public const int HKScene_100912_EATHPMP_POOL = 100912;
        public const int HKScene_100913_ROBOT_ATTACK_HURTDELAYSEND = 100913;
        public const int MOUNT_104502_REQ_UP_STAGE = 104502;
        public const int MOUNT_104504_REQ_UP_STAR = 104504;
        public const int MOUNT_104505_REQ_UP = 104505;
        public const int MOUNT_104506_REQ_SCENEUP = 104506;
        public const int Xianshitehui_104402_ReqItemForTypeId = 104402;
        public const int Xianshitehui_104403_ReqBuyItem = 104403;
        public const int Xianshitehui_104404_ReqBuyPack = 104404;
    }
}
