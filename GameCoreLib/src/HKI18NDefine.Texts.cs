/*
 * Serves every UI string by reading HKTranslationFieldDataManager's table each time a property is
 * read; nothing is cached, so the texts change as soon as the table does. Numbered properties use
 * Text(int), a single lookup by id that gives an empty string when it fails. Named properties,
 * GetSZCZ_Name and both TextList indexers use Text(string), which tries an English lookup, then a
 * Chinese one, and then returns the key. A missing numbered text therefore shows as blank, while a
 * missing named text shows as its raw key.
 */
using System.Collections.Generic;

/// <summary>
/// The game's UI texts. They are rows of the translation table (translation_field), loaded at run
/// time by HKTranslationFieldDataManager: a Translate_N text is the row with id N; any other text
/// has no row id in the code, so it is the row found by its own name (the table's text columns
/// are its keys), or the name itself while the table holds no such row.
/// </summary>
public partial class HKI18NDefine
{
    /// <summary>
    /// The Lua hot-fix hook of the constructor (xLua's injected field); null while no hook is set.
    /// </summary>
    private static XLua.DelegateBridge _c__Hotfix0_ctor;

    /// <summary>
    /// Element names by element.
    /// </summary>
    public static readonly TextList<HKSpriteDefine.HKElementDefine> ELEMENT_NAMES = new TextList<HKSpriteDefine.HKElementDefine>();

    /// <summary>
    /// Number words by number.
    /// </summary>
    public static readonly TextList<int> ChinaNumber = new TextList<int>();
    /// <summary>
    /// Every numbered getter calls Text(int) on each read and stores nothing. Gaps in the numbering
    /// are ids that no property exposes, and exposing one takes a new line with that id.
    /// </summary>
    public static string Translate_3 { get { return Text(3); } }
    public static string Translate_16 { get { return Text(16); } }
    public static string Translate_25 { get { return Text(25); } }
    public static string Translate_26 { get { return Text(26); } }
    public static string Translate_30 { get { return Text(30); } }
    public static string Translate_31 { get { return Text(31); } }
    public static string Translate_63 { get { return Text(63); } }
    public static string Translate_90 { get { return Text(90); } }
    public static string Translate_91 { get { return Text(91); } }
    public static string Translate_92 { get { return Text(92); } }
    public static string Translate_93 { get { return Text(93); } }
    public static string Translate_94 { get { return Text(94); } }
    public static string Translate_95 { get { return Text(95); } }
    public static string Translate_96 { get { return Text(96); } }
    public static string Translate_97 { get { return Text(97); } }
    public static string Translate_98 { get { return Text(98); } }
    public static string Translate_99 { get { return Text(99); } }
    public static string Translate_101 { get { return Text(101); } }
    public static string Translate_102 { get { return Text(102); } }
    public static string Translate_103 { get { return Text(103); } }
    public static string Translate_104 { get { return Text(104); } }
    public static string Translate_105 { get { return Text(105); } }
    public static string Translate_106 { get { return Text(106); } }
    public static string Translate_114 { get { return Text(114); } }
    public static string Translate_115 { get { return Text(115); } }
    public static string Translate_117 { get { return Text(117); } }
    public static string Translate_125 { get { return Text(125); } }
    public static string Translate_126 { get { return Text(126); } }
    public static string Translate_128 { get { return Text(128); } }
    public static string Translate_129 { get { return Text(129); } }
    public static string Translate_130 { get { return Text(130); } }
    public static string Translate_132 { get { return Text(132); } }
    public static string Translate_133 { get { return Text(133); } }
    public static string Translate_139 { get { return Text(139); } }
    public static string Translate_146 { get { return Text(146); } }
    public static string Translate_149 { get { return Text(149); } }
    public static string Translate_150 { get { return Text(150); } }
    public static string Translate_151 { get { return Text(151); } }
    public static string Translate_152 { get { return Text(152); } }
    public static string Translate_159 { get { return Text(159); } }
    public static string Translate_160 { get { return Text(160); } }
    public static string Translate_161 { get { return Text(161); } }
    public static string Translate_162 { get { return Text(162); } }
    public static string Translate_163 { get { return Text(163); } }
    public static string Translate_164 { get { return Text(164); } }
    public static string Translate_177 { get { return Text(177); } }
    public static string Translate_178 { get { return Text(178); } }
    public static string Translate_179 { get { return Text(179); } }
    public static string Translate_180 { get { return Text(180); } }
    public static string Translate_181 { get { return Text(181); } }
    public static string Translate_195 { get { return Text(195); } }
    public static string Translate_198 { get { return Text(198); } }
    public static string Translate_199 { get { return Text(199); } }
    public static string Translate_200 { get { return Text(200); } }
    public static string Translate_201 { get { return Text(201); } }
    public static string Translate_202 { get { return Text(202); } }
    public static string Translate_203 { get { return Text(203); } }
    /// <summary>
    /// From here on each getter passes a key string to Text(string). Changing the string changes
    /// which row is found, while renaming only the property keeps the same row. A missing row shows
    /// the key itself, so a misspelt key appears on screen as the raw name rather than as a blank.
    /// </summary>
    public static string ActiveBtnTitle { get { return Text("ActiveBtnTitle"); } }
    public static string ActivityNoInTime { get { return Text("ActivityNoInTime"); } }
    public static string afterReceive { get { return Text("afterReceive"); } }
    public static string BaojiNumStr { get { return Text("BaojiNumStr"); } }
    public static string BatchSaleTitle { get { return Text("BatchSaleTitle"); } }
    public static string BatchUseTitle { get { return Text("BatchUseTitle"); } }
    public static string BathHolyNoTime { get { return Text("BathHolyNoTime"); } }
    public static string Buy_Vip_Tips { get { return Text("Buy_Vip_Tips"); } }
    public static string buyImmediateBtnTitle { get { return Text("buyImmediateBtnTitle"); } }
    public static string CanotSaleZeroNum { get { return Text("CanotSaleZeroNum"); } }
    public static string CanotUseZeroNum { get { return Text("CanotUseZeroNum"); } }
    public static string canReceiveText { get { return Text("canReceiveText"); } }
    public static string ChangeNameTitle1 { get { return Text("ChangeNameTitle1"); } }
    public static string ChangeNameTitle2 { get { return Text("ChangeNameTitle2"); } }
    public static string CloseTip1 { get { return Text("CloseTip1"); } }
    public static string CloseTip2 { get { return Text("CloseTip2"); } }
    public static string ComboundBtnTitle { get { return Text("ComboundBtnTitle"); } }
    public static string CommonMaterialInstance_TIP1 { get { return Text("CommonMaterialInstance_TIP1"); } }
    public static string CommonMaterialInstance_TIP2 { get { return Text("CommonMaterialInstance_TIP2"); } }
    public static string CommonMaterialInstance_TIP8 { get { return Text("CommonMaterialInstance_TIP8"); } }
    public static string CommonMaterialInstance_TIP9 { get { return Text("CommonMaterialInstance_TIP9"); } }
    public static string dangqianpaiming { get { return Text("dangqianpaiming"); } }
    public static string dangqianpaimingdijiming { get { return Text("dangqianpaimingdijiming"); } }
    public static string dangqiantongguancengshu { get { return Text("dangqiantongguancengshu"); } }
    public static string DarkTowerCanbuy { get { return Text("DarkTowerCanbuy"); } }
    public static string DarkTowerLackOfMoney { get { return Text("DarkTowerLackOfMoney"); } }
    public static string DarkTowerShopCailDes { get { return Text("DarkTowerShopCailDes"); } }
    public static string DarkTowerShopDes { get { return Text("DarkTowerShopDes"); } }
    public static string DarkTowerShopEquipDes { get { return Text("DarkTowerShopEquipDes"); } }
    public static string DayWord { get { return Text("DayWord"); } }
    public static string Deity_Weapon_Tip1 { get { return Text("Deity_Weapon_Tip1"); } }
    public static string Deity_Weapon_Tip2 { get { return Text("Deity_Weapon_Tip2"); } }
    public static string Deity_Weapon_Tip3 { get { return Text("Deity_Weapon_Tip3"); } }
    public static string Deity_Weapon_Tip4 { get { return Text("Deity_Weapon_Tip4"); } }
    public static string dijiming { get { return Text("dijiming"); } }
    public static string DiRenYuanSu { get { return Text("DiRenYuanSu"); } }
    public static string EatMeatActivityTimeTips { get { return Text("EatMeatActivityTimeTips"); } }
    public static string EatMeatRewardExpTips { get { return Text("EatMeatRewardExpTips"); } }
    public static string EnemyYuanSuKangxin { get { return Text("EnemyYuanSuKangxin"); } }
    public static string ExchangedCodeNull { get { return Text("ExchangedCodeNull"); } }
    public static string FanHuanDes2 { get { return Text("FanHuanDes2"); } }
    public static string FanHuanDes3 { get { return Text("FanHuanDes3"); } }
    public static string FanHuanDes4 { get { return Text("FanHuanDes4"); } }
    public static string FenzuanBuzuCostZuanshi { get { return Text("FenzuanBuzuCostZuanshi"); } }
    public static string FenzuanZuanshiDoubugou { get { return Text("FenzuanZuanshiDoubugou"); } }
    public static string FirstRechargeBtn01 { get { return Text("FirstRechargeBtn01"); } }
    public static string FirstRechargeTips01 { get { return Text("FirstRechargeTips01"); } }
    public static string FirstRechargeTips02 { get { return Text("FirstRechargeTips02"); } }
    public static string Gather_equip_win_title { get { return Text("Gather_equip_win_title"); } }
    /// <summary>
    /// The name of a growth system: the text keyed "SZCZ_Name_" and the system's number (key form
    /// guessed).
    /// </summary>
    public static string GetSZCZ_Name(HKCustomDefine.数值成长系统 _type) { return Text("SZCZ_Name_" + (int)_type); }
    /// <summary>
    /// The order of this list has no effect on lookups; each getter stands on its own.
    /// </summary>
    public static string GetWayBtnTitle { get { return Text("GetWayBtnTitle"); } }
    public static string GotBtnTitle { get { return Text("GotBtnTitle"); } }
    public static string growFundCurrVip { get { return Text("growFundCurrVip"); } }
    public static string growFundReceiveDes { get { return Text("growFundReceiveDes"); } }
    public static string growFundWealReachCount { get { return Text("growFundWealReachCount"); } }
    public static string huodepaimingjiangli { get { return Text("huodepaimingjiangli"); } }
    public static string huodetongguanjiangli { get { return Text("huodetongguanjiangli"); } }
    public static string InstanceFromWay { get { return Text("InstanceFromWay"); } }
    public static string InstanceFromWayDiff { get { return Text("InstanceFromWayDiff"); } }
    public static string IWantBuyGrowFundBtnTitle { get { return Text("IWantBuyGrowFundBtnTitle"); } }
    public static string Jieduan { get { return Text("Jieduan"); } }
    public static string JincanTitle { get { return Text("JincanTitle"); } }
    public static string JingjichangTip1 { get { return Text("JingjichangTip1"); } }
    public static string JingjichangTip2 { get { return Text("JingjichangTip2"); } }
    public static string kaiqi { get { return Text("kaiqi"); } }
    public static string Kuafuzhan3 { get { return Text("Kuafuzhan3"); } }
    public static string Kuafuzhan5 { get { return Text("Kuafuzhan5"); } }
    public static string Kuafuzhan6 { get { return Text("Kuafuzhan6"); } }
    public static string Kuafuzhan7 { get { return Text("Kuafuzhan7"); } }
    public static string Kuafuzhan8 { get { return Text("Kuafuzhan8"); } }
    public static string Kuafuzhan9 { get { return Text("Kuafuzhan9"); } }
    public static string LandOfGodTip6 { get { return Text("LandOfGodTip6"); } }
    public static string LandOfGodTip7 { get { return Text("LandOfGodTip7"); } }
    public static string LastFindResourceTimes { get { return Text("LastFindResourceTimes"); } }
    public static string LingquBtnTitle { get { return Text("LingquBtnTitle"); } }
    public static string MakeSureSaleItem { get { return Text("MakeSureSaleItem"); } }
    public static string MercenOwnerTitle { get { return Text("MercenOwnerTitle"); } }
    public static string MLMSTips1 { get { return Text("MLMSTips1"); } }
    public static string ModuleNoOpenTips { get { return Text("ModuleNoOpenTips"); } }
    public static string MonthCardAllTips { get { return Text("MonthCardAllTips"); } }
    public static string MonthCardFanli { get { return Text("MonthCardFanli"); } }
    public static string MonthCardLastDays { get { return Text("MonthCardLastDays"); } }
    public static string MonthCardShengDays { get { return Text("MonthCardShengDays"); } }
    public static string MonthCardYongjiuFuli { get { return Text("MonthCardYongjiuFuli"); } }
    public static string MonthCardZhongshen { get { return Text("MonthCardZhongshen"); } }
    public static string MonthWord { get { return Text("MonthWord"); } }
    public static string MoreStrongTips8 { get { return Text("MoreStrongTips8"); } }
    public static string needXDayToClick { get { return Text("needXDayToClick"); } }
    public static string NoEnoughGoldResource { get { return Text("NoEnoughGoldResource"); } }
    public static string NoResourceRecover2Find { get { return Text("NoResourceRecover2Find"); } }
    public static string paiming { get { return Text("paiming"); } }
    public static string PutonWingSuccessTips { get { return Text("PutonWingSuccessTips"); } }
    public static string rank_title1 { get { return Text("rank_title1"); } }
    public static string RankPowerTitle06 { get { return Text("RankPowerTitle06"); } }
    public static string RankPowerTitle08 { get { return Text("RankPowerTitle08"); } }
    public static string receivedText { get { return Text("receivedText"); } }
    public static string RechargeItemName { get { return Text("RechargeItemName"); } }
    public static string RechargeItemPrice { get { return Text("RechargeItemPrice"); } }
    public static string ResourceRecoverExpTips { get { return Text("ResourceRecoverExpTips"); } }
    public static string RoleYuanSuGJ { get { return Text("RoleYuanSuGJ"); } }
    public static string RongLuTip1 { get { return Text("RongLuTip1"); } }
    public static string RongLuTip10 { get { return Text("RongLuTip10"); } }
    public static string RongLuTip11 { get { return Text("RongLuTip11"); } }
    public static string RongLuTip2 { get { return Text("RongLuTip2"); } }
    public static string RongLuTip3 { get { return Text("RongLuTip3"); } }
    public static string RongLuTip4 { get { return Text("RongLuTip4"); } }
    public static string RongLuTip5 { get { return Text("RongLuTip5"); } }
    public static string RongLuTip6 { get { return Text("RongLuTip6"); } }
    public static string RongLuTip7 { get { return Text("RongLuTip7"); } }
    public static string RongLuTip8 { get { return Text("RongLuTip8"); } }
    public static string RongLuTip9 { get { return Text("RongLuTip9"); } }
    public static string RuinsRankTitle1 { get { return Text("RuinsRankTitle1"); } }
    public static string RuinsRankTitle2 { get { return Text("RuinsRankTitle2"); } }
    public static string RuinsRankTitle3 { get { return Text("RuinsRankTitle3"); } }
    public static string RuinsRankTitle4 { get { return Text("RuinsRankTitle4"); } }
    public static string RuinsRankTitle5 { get { return Text("RuinsRankTitle5"); } }
    public static string RuinsRankTitle6 { get { return Text("RuinsRankTitle6"); } }
    public static string RuinsRankTitle7 { get { return Text("RuinsRankTitle7"); } }
    public static string RuinsRankTitle8 { get { return Text("RuinsRankTitle8"); } }
    public static string RuinsTaskType1 { get { return Text("RuinsTaskType1"); } }
    public static string RuinsTaskType2 { get { return Text("RuinsTaskType2"); } }
    public static string RuinsTaskType3 { get { return Text("RuinsTaskType3"); } }
    public static string RuinsTaskType4 { get { return Text("RuinsTaskType4"); } }
    public static string RuinsTaskType5 { get { return Text("RuinsTaskType5"); } }
    public static string RuinsTaskType6 { get { return Text("RuinsTaskType6"); } }
    public static string RuinsTitle1 { get { return Text("RuinsTitle1"); } }
    public static string RuinsTitle10 { get { return Text("RuinsTitle10"); } }
    public static string RuinsTitle11 { get { return Text("RuinsTitle11"); } }
    public static string RuinsTitle12 { get { return Text("RuinsTitle12"); } }
    public static string RuinsTitle13 { get { return Text("RuinsTitle13"); } }
    public static string RuinsTitle14 { get { return Text("RuinsTitle14"); } }
    public static string RuinsTitle15 { get { return Text("RuinsTitle15"); } }
    public static string RuinsTitle17 { get { return Text("RuinsTitle17"); } }
    public static string RuinsTitle18 { get { return Text("RuinsTitle18"); } }
    public static string RuinsTitle19 { get { return Text("RuinsTitle19"); } }
    public static string RuinsTitle2 { get { return Text("RuinsTitle2"); } }
    public static string RuinsTitle20 { get { return Text("RuinsTitle20"); } }
    public static string RuinsTitle3 { get { return Text("RuinsTitle3"); } }
    public static string RuinsTitle4 { get { return Text("RuinsTitle4"); } }
    public static string RuinsTitle5 { get { return Text("RuinsTitle5"); } }
    public static string RuinsTitle6 { get { return Text("RuinsTitle6"); } }
    public static string RuinsTitle7 { get { return Text("RuinsTitle7"); } }
    public static string RuinsTitle8 { get { return Text("RuinsTitle8"); } }
    public static string RuinsTitle9 { get { return Text("RuinsTitle9"); } }
    public static string SaijiActivityModuleNotOpen { get { return Text("SaijiActivityModuleNotOpen"); } }
    public static string SaijiActivityOpening { get { return Text("SaijiActivityOpening"); } }
    public static string SaijiCanyujiang { get { return Text("SaijiCanyujiang"); } }
    public static string SaijiJifenReach { get { return Text("SaijiJifenReach"); } }
    public static string SaijiJifenReachGuowang { get { return Text("SaijiJifenReachGuowang"); } }
    public static string SaijiLastTime { get { return Text("SaijiLastTime"); } }
    public static string SaijiRankRewardNum { get { return Text("SaijiRankRewardNum"); } }
    public static string SaijiStageReach { get { return Text("SaijiStageReach"); } }
    public static string SaijiTime { get { return Text("SaijiTime"); } }
    public static string SaleBtnTitle { get { return Text("SaleBtnTitle"); } }
    public static string SaleNumTitle { get { return Text("SaleNumTitle"); } }
    public static string SceneFightModeTitle1 { get { return Text("SceneFightModeTitle1"); } }
    public static string SceneFightModeTitle2 { get { return Text("SceneFightModeTitle2"); } }
    public static string SceneFightModeTitle3 { get { return Text("SceneFightModeTitle3"); } }
    public static string SdhdBaoMi { get { return Text("SdhdBaoMi"); } }
    public static string SdhdJifenDes { get { return Text("SdhdJifenDes"); } }
    public static string SdhdNowJifen { get { return Text("SdhdNowJifen"); } }
    public static string SdhdPackageDes { get { return Text("SdhdPackageDes"); } }
    public static string SdhdPackageDes1 { get { return Text("SdhdPackageDes1"); } }
    public static string shengfuping { get { return Text("shengfuping"); } }
    public static string ShenyunDiffTips { get { return Text("ShenyunDiffTips"); } }
    public static string ShenyunFuHuoTips { get { return Text("ShenyunFuHuoTips"); } }
    public static string ShenyunJifen { get { return Text("ShenyunJifen"); } }
    public static string SignButtomTips_1 { get { return Text("SignButtomTips_1"); } }
    public static string SignTips6 { get { return Text("SignTips6"); } }
    public static string StageJifen { get { return Text("StageJifen"); } }
    public static string SuperTequanActiveBtn01 { get { return Text("SuperTequanActiveBtn01"); } }
    public static string SuperTequanActiveBtn02 { get { return Text("SuperTequanActiveBtn02"); } }
    public static string SuperTequanActiveBtn02_PartActived { get { return Text("SuperTequanActiveBtn02_PartActived"); } }
    public static string SuperTequanActiveBtn_Actived { get { return Text("SuperTequanActiveBtn_Actived"); } }
    public static string SuperTequanBaiyinDes { get { return Text("SuperTequanBaiyinDes"); } }
    public static string SuperTequanGoActive { get { return Text("SuperTequanGoActive"); } }
    public static string SuperTequanLastTime { get { return Text("SuperTequanLastTime"); } }
    public static string SuperTequanLingqu { get { return Text("SuperTequanLingqu"); } }
    public static string SuperTequanOthersDes { get { return Text("SuperTequanOthersDes"); } }
    public static string SuperTequanYongjiu { get { return Text("SuperTequanYongjiu"); } }
    public static string TanLanTitle1 { get { return Text("TanLanTitle1"); } }
    public static string TanlanTitle2 { get { return Text("TanlanTitle2"); } }
    public static string TanlanTitleBuyJiacheng { get { return Text("TanlanTitleBuyJiacheng"); } }
    public static string TanlanTitleCountDown { get { return Text("TanlanTitleCountDown"); } }
    public static string TanlanTitleJiaChengTitle { get { return Text("TanlanTitleJiaChengTitle"); } }
    public static string TanlanTitleJiaHasBuy { get { return Text("TanlanTitleJiaHasBuy"); } }
    public static string TanlanTitleKillBo { get { return Text("TanlanTitleKillBo"); } }
    public static string TanlanTitleKillNum { get { return Text("TanlanTitleKillNum"); } }
    public static string TanlanTitleKillNum_1 { get { return Text("TanlanTitleKillNum_1"); } }
    public static string TanlanTitleRewardJiaCheng { get { return Text("TanlanTitleRewardJiaCheng"); } }
    public static string TJYuanSuGJ { get { return Text("TJYuanSuGJ"); } }
    public static string tongguoceng { get { return Text("tongguoceng"); } }
    public static string ToStr { get { return Text("ToStr"); } }
    public static string tuijianshiyongYuanSu { get { return Text("tuijianshiyongYuanSu"); } }
    public static string TuiJianYuanSu { get { return Text("TuiJianYuanSu"); } }
    public static string UnlockTipsStr { get { return Text("UnlockTipsStr"); } }
    public static string UpLevelBtnTitle { get { return Text("UpLevelBtnTitle"); } }
    public static string UseNumTitle { get { return Text("UseNumTitle"); } }
    public static string VipTitle1 { get { return Text("VipTitle1"); } }
    public static string VipTitle2 { get { return Text("VipTitle2"); } }
    public static string VipTitle3 { get { return Text("VipTitle3"); } }
    public static string VipTitle5 { get { return Text("VipTitle5"); } }
    public static string VipTitle6 { get { return Text("VipTitle6"); } }
    public static string WB_RankingWindow_Tips { get { return Text("WB_RankingWindow_Tips"); } }
    public static string WB_RankingWindow_Tips2 { get { return Text("WB_RankingWindow_Tips2"); } }
    public static string WB_team_daoju_shiyong { get { return Text("WB_team_daoju_shiyong"); } }
    public static string wingInalyFuwenType { get { return Text("wingInalyFuwenType"); } }
    public static string WingLevelCannotUp { get { return Text("WingLevelCannotUp"); } }
    public static string WingLockedTips { get { return Text("WingLockedTips"); } }
    public static string wingSuccessHechengText { get { return Text("wingSuccessHechengText"); } }
    public static string wingSuccessUpLevelText { get { return Text("wingSuccessUpLevelText"); } }
    public static string wingSucessFuwenText { get { return Text("wingSucessFuwenText"); } }
    public static string wingSucessUpGridText { get { return Text("wingSucessUpGridText"); } }
    public static string XJOpenPreivew2 { get { return Text("XJOpenPreivew2"); } }
    public static string XJOpenPreivewTitle { get { return Text("XJOpenPreivewTitle"); } }
    public static string XLevelActive { get { return Text("XLevelActive"); } }
    public static string XuetongAoyi { get { return Text("XuetongAoyi"); } }
    public static string XuetongJihuo { get { return Text("XuetongJihuo"); } }
    public static string XuetongLevel { get { return Text("XuetongLevel"); } }
    public static string XuetongWu { get { return Text("XuetongWu"); } }
    public static string YilingquBtnTitle { get { return Text("YilingquBtnTitle"); } }
    public static string YiZuigao { get { return Text("YiZuigao"); } }
    public static string zanwu { get { return Text("zanwu"); } }

    /// <summary>
    /// The text of the row with this id; empty while the table holds no such row.
    /// </summary>
    private static string Text(int _id)
    {
        table_translation_field row;
        // A plain dictionary lookup on translationFieldDatas by id, with no second attempt, unlike
        // the named path.
        if (DataBaseManager<HKTranslationFieldDataManager, table_translation_field>.GetInstance().translationFieldDatas.TryGetValue(_id, out row))
        {
            return row.translation_item_i18n;
        }
        // An unknown id gives string.Empty rather than null, so callers can format or concatenate
        // the result without a null check.
        return string.Empty;
    }

    /// <summary>
    /// The text of the row keyed by this name; the name itself while the table holds no such row.
    /// </summary>
    private static string Text(string _name)
    {
        HKTranslationFieldDataManager manager = DataBaseManager<HKTranslationFieldDataManager, table_translation_field>.GetInstance();
        // The first attempt is the English lookup, made with false as its last argument.
        string text = manager.GetTranslationFielByType(HKApplicationDefine.LeaguageType.League_En, _name, false);
        if (null == text)
        {
            // Only a null from the first lookup leads here; an empty string from it is returned as
            // it is.
            text = manager.GetTranslationFielByType(HKApplicationDefine.LeaguageType.League_Cn, _name, true);
        }
        // With both lookups null the key itself comes back; for example, Text("zanwu") yields
        // "zanwu" when no row has that key.
        return text ?? _name;
    }

    /// <summary>
    /// Texts indexed by a key: the row keyed by the key's name.
    /// </summary>
    public class TextList<TKey>
    {
        /// <summary>
        /// One instance serves every key of its type, and like the properties the indexer reads the
        /// table on every access.
        /// </summary>
        public string this[TKey _key]
        {
            // The key goes through ToString, so ChinaNumber[3] looks up "3", and an enum key looks
            // up its member name, or its number when the value has no named member.
            get { return Text(_key.ToString()); }
        }
    }
}
