/// <summary>
/// Command ids of the requests that name them by constant. Each id is the number its name
/// carries (HKGUILD_102216_... is 102216); the two RSP_VIP ids are the 104101 and 104102 that
/// their requests' comments give.
/// </summary>
public class HKMSGCODEDEFINE
{
    /// <summary>
    /// Being const, these values are copied into each caller when it compiles, so changing one here
    /// also needs the calling code rebuilt.
    /// </summary>
    public const int HKARENA_102908_GET_SCORE_AND_RAND = 102908;
    public const int HKARENA_102909_GET_RAND_LIST = 102909;
    public const int HKARENA_102910_GET_MAIN_AWARD = 102910;
    public const int HKARENA_102911_GET_SAO_DANG = 102911;
    /// <summary>
    /// The two fashion REBIRTH ids share a suffix but differ by one, so callers pick between them
    /// by the number in the name.
    /// </summary>
    public const int HKFASHIONDEIFE_105201_REQ_REBIRTH = 105201;
    public const int HKFASHIONDEIFE_105202_REQ_REBIRTH = 105202;
    /// <summary>
    /// Guild ids are not contiguous: 102216 to 102221 skip 102219, and 104902 sits in a separate
    /// range.
    /// </summary>
    public const int HKGUILD_102216_GUILDOFFLINERREQ = 102216;
    public const int HKGUILD_102217_GUILDOFFLINR = 102217;
    public const int HKGUILD_102218_GUILDRECEIVEALTARGIFT = 102218;
    public const int HKGUILD_102220_GUILDSETLIMIT = 102220;
    public const int HKGUILD_102221_REQ_GUILDGETLOG = 102221;
    public const int HKGUILD_102236_REQ_GET_GUILDPRESTIGEREWARD = 102236;
    public const int HKGUILD_104902_REQ_GUILDOPENREDENVELOPE = 104902;
    /// <summary>
    /// Notice, player, request, scene and task ids follow, one or two for each feature, sorted by
    /// prefix name rather than by value.
    /// </summary>
    public const int HKNotice_101113_HERO_DEAD = 101113;
    public const int HKPlayer_103501_TileUpdateTimeInfo = 103501;
    public const int HKPlayer_103505_TileSetting = 103505;
    public const int HKRequest_101121_CLEAR_FANGPAI = 101121;
    public const int HKSCENE_100012_REQ_ENTER_SCENE = 100012;
    public const int HKSCENE_103001_REQ_LEAVE = 103001;
    public const int HKScene_100907_Dam = 100907;
    /// <summary>
    /// Tower ids skip 105305 and 105307 to 105309.
    /// </summary>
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
    /// <summary>
    /// Unlike the rest, the RSP_VIP names carry no number.
    /// </summary>
    public const int RSP_VIP_BUY_SUPER_PACKAGE = 104101;
    public const int RSP_VIP_RECEIVE_DAY_REWARD = 104102;

    /// <summary>
    /// Nested, so callers write HKMSGCODEDEFINE.HKMsgCodeDefine plus the constant name. None of its
    /// values repeats an outer one.
    /// </summary>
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

    // The ids below have no number anywhere in the code: each is a guess, picked in the range of
    // its neighbours (login 1000xx beside the role list 100003, instance enter 101101 before
    // leave 101102, client log 110302 after 110301) or a free range; client and server stand-in
    // only need to agree.
    public const int HKLOGIN_100001_REQ_LOGIN_ACCOUNT = 100001;
    /// <summary>
    /// Login ids skip 100002 and 100003.
    /// </summary>
    public const int HKLOGIN_100004_REQ_CREATE_ROLE = 100004;
    public const int HKLOGIN_100005_REQ_DELETE_ROLE = 100005;
    public const int HKLOGIN_100006_REQ_JOIN_GAME = 100006;
    public const int HKLOGIN_100007_REQ_HEART = 100007;
    /// <summary>
    /// 100014 and 100016 sit beside the enter-scene id 100012 declared above.
    /// </summary>
    public const int HKSCENE_100014_REQ_CONFIRM_SCENE_LOAD_COMPLETE = 100014;
    public const int HKSCENE_100016_REQ_MAINCITY_POINT_INFO = 100016;
    public const int HKGM_100099_REQ_GM_COMMAND = 100099;
    /// <summary>
    /// Item ids 100710 to 100713 form one run.
    /// </summary>
    public const int HKITEM_100710_REQ_UPDATE_POSITION_ITEM = 100710;
    public const int HKITEM_100711_REQ_SALE_ITEM = 100711;
    public const int HKITEM_100712_REQ_USE_ITEM = 100712;
    public const int HKITEM_100713_REQ_AUTO_PUT_ON_EQUIP = 100713;
    public const int HKINSTANCE_101101_REQ_INSTANCE_ENTER = 101101;
    /// <summary>
    /// Equipment ids 106920 to 106929 form one unbroken run, and the SZCZ and GIFT ids continue it
    /// at 106930 and 106931. No two constants in the class share a value.
    /// </summary>
    public const int HKEQUIP_106920_REQ_POSITION_INLAY = 106920;
    public const int HKEQUIP_106921_REQ_POSITION_INLAY_REMOVE = 106921;
    public const int HKEQUIP_106922_REQ_POSITION_INLAY_MAKE_SLOT = 106922;
    public const int HKEQUIP_106923_REQ_POSITION_INLAY_MAKE_SLOT_AUTO = 106923;
    public const int HKEQUIP_106924_REQ_POSITION_INLAY_AUTO = 106924;
    public const int HKEQUIP_106925_REQ_POSITION_INLAY_REMOVE_ALL = 106925;
    public const int HKEQUIP_106926_REQ_POSITION_REFINE = 106926;
    public const int HKEQUIP_106927_REQ_POSITION_REFINE_SAVE = 106927;
    public const int HKEQUIP_106928_REQ_POSITION_SHENGXING = 106928;
    public const int HKEQUIP_106929_REQ_SUIT_ACTIVITE = 106929;
    public const int HKSZCZ_106930_REQ_STEP_UPGRADE = 106930;
    public const int HKGIFT_106931_REQ_GET_GIFT = 106931;
    /// <summary>
    /// The highest id in the class.
    /// </summary>
    public const int HKLOG_110302_REQ_CLIENT_LOG = 110302;
}
