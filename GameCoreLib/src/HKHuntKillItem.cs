/*
 * Fills one row of the hunt-kill ranking list from an HKHuntKillItemModel. The list passes each
 * row's object to OnSetItemData. A null object hides the row, clears data and returns before the
 * base call. A non-null one is written into the rank icon, head, name, level and score labels, and
 * then handed to the base class.
 */
using XLua;
using UnityEngine;




/// <summary>
/// 仇杀列表项
/// </summary>
public class HKHuntKillItem : BaseListItem
{
    //--------------------仇杀列表属性--------------------//
    [Tooltip ("排名1,2,3显示框")]
    public UISprite rankIco;

    [Tooltip ("排名说明")]
    public UILabel rankLabel;

    [Tooltip ("角色头像")]
    public UISprite headIco;

    [Tooltip ("角色名字")]
    public UILabel labelName;

    [Tooltip ("角色等级")]
    public UILabel labelLevel;

    [Tooltip ("角色击杀数")]
    public UILabel labelKillNum;

    [Tooltip ("角色仇杀积分")]
    public UILabel labelHuntIntegral;

    [Tooltip ("角色荣誉数")]
    public UILabel labelHonor;

    [Tooltip ("角色积分数")]
    public UILabel labelIntegral;

    //数据
    public HKHuntKillItemModel data;

    public HKHuntKillItem ()
    {

    }


    public override void OnSetItemData (int index, object obj)
    {
        gameObject.SetActive (obj != null);
        if (obj == null)
        {
            data = null;
            return;
        }
        else
        {
            InitWityItem (obj as HKHuntKillItemModel);
        }
        base.OnSetItemData (index, obj);
    }

    /// <summary>
    /// 设置仇杀列表item
    /// </summary>
    /// <param name="item">这项列表值</param>
    public void InitWityItem (HKHuntKillItemModel item)
    {
        rankLabel.text = item.ranking.ToString ();

        string rankIcoName = string.Empty;
        // GetRankingIco reports whether this ranking has its own sprite and returns its name. The
        // sprite is shown only in that case, while the rank number label is set for every row.
        bool hasRankingIco = CommonTools.GetRankingIco (item.ranking, out rankIcoName);
        rankIco.gameObject.SetActive (hasRankingIco);
        if (hasRankingIco)
        {
            HKIconManager.SetImage (rankIco, HKAtlasDefine.CITY_ICON_N, rankIcoName);
        }

        HKIconManager.SetImage (headIco, HKAtlasDefine.COMMON_ICON_N, HKIconDefine.getHeadIconByOcc (item.job));

        labelName.text = item.name;

        labelLevel.text = item.level.ToString ();

        labelKillNum.text = item.killNum.ToString ();

        labelHuntIntegral.text = item.huntIntegral.ToString ();

        // Honor and integral are written only when type is 2. For any other type these two labels
        // keep whatever text they already held.
        if (item.type == 2)
        {
            labelHonor.text = item.honor.ToString ();

            labelIntegral.text = item.integral.ToString ();
        }
    }
}
