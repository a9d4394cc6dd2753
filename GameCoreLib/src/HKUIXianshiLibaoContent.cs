/*
 * Fills one gift package panel from a table_time_limit_gift_package row and forwards its two
 * button clicks. SetData stores the row and type and writes the price labels. It writes the buy
 * caption, whose currency mark depends on the area from HKDifferentAreaManager, and the
 * remaining-purchases label. It then calls SetRewardItems to fill the grid and places the buttons
 * according to the type. SetRewardItems reuses existing grid children, clones itemGameClone only
 * for extra rewards, and hides the surplus. Both click handlers depend on state that SetData sets.
 */
using GameCore;
using System.Collections.Generic;
using UnityEngine;
using ScrollView = UIScrollView;

public class HKUIXianshiLibaoContent : MonoBehaviour
{
    public GameCoreLib.HKUINativeComponent buyFx;

    public UISprite titleSprite;
    public UILabel yuanjiaLabel;
    public UILabel xianjianLabel;
    public UILabel zheLabel;

    public GameObject itemGameClone;
    public UIGrid itemGrid;

    public UIButton buyBtn;
    public UILabel buyBtnTitle;
    public UILabel lastBuyTimes;

    public UIButton thinkBtn;
    public UITexture girlTex;
    public UITexture bgTex;
    /// <summary>
    /// Row last accepted by SetData; it stays null until then, so the buy click does nothing before
    /// the first valid SetData.
    /// </summary>
    private table_time_limit_gift_package mData;

    /// <summary>
    /// Set by SetData; the think-later click forwards only while this is TipsType.
    /// </summary>
    private HKXianshiLibaoDataManager.XianshiLibaoType mType;
    // Use this for initialization
    void Start()
    {
        // Handlers are attached once here, so later SetData calls only change the data they read.
        EventDelegate.Add(buyBtn.onClick, EventClick_BuyBtn);
        EventDelegate.Add(thinkBtn.onClick, EventClick_thinkBtn);

        buyFx.Init();
    }

    /// <summary>
    /// A null _data returns before anything changes, so the panel keeps showing the previous row.
    /// The window passes PageType, and the default is TipsType.
    /// </summary>
    public void SetData(table_time_limit_gift_package _data, HKXianshiLibaoDataManager.XianshiLibaoType _type = HKXianshiLibaoDataManager.XianshiLibaoType.TipsType)
    {
        if (_data == null)
        {
            return;
        }
        this.mData = _data;
        this.mType = _type;

        // The looked-up price string feeds both xianjianLabel and the buy caption, while
        // yuanjiaLabel takes o_price straight from the row.
        string yuanjia = HKSingletonMonoBehaviour<HKXianshiLibaoDataManager>.GetInstance().GetCurrPriceById(mData.recharge_shop_id);
        titleSprite.spriteName = HKSingletonMonoBehaviour<HKXianshiLibaoDataManager>.GetInstance().GetContentTitle(mData.condition_type);

        yuanjiaLabel.gameObject.SetActive(false);
        xianjianLabel.gameObject.SetActive(false);

        yuanjiaLabel.text = this.mData.o_price;

        xianjianLabel.text = yuanjia;
        zheLabel.text = this.mData.d_price;

        // Only otherArea gets a dollar sign. TaiWan and any other area leave moneyIcon empty, so a
        // price of "6" gives "6 $ purchase" or "6  purchase" with two spaces.
        string moneyIcon = string.Empty;
        HKDarkTowerDefine.DifferentArea area = HKSingletonInst<HKDifferentAreaManager>.GetInstance().Area;
        switch (area)
        {
            case HKDarkTowerDefine.DifferentArea.otherArea:
                moneyIcon = "$";
                break;
            case HKDarkTowerDefine.DifferentArea.TaiWan:
                moneyIcon = "";
                break;
        }
        buyBtnTitle.text = string.Format("{0} {1} purchase", yuanjia, moneyIcon);
        lastBuyTimes.text = string.Format("Can purchase {0} more", this.mData.LastCanBuyTimes);

        // Runs after mData is assigned because it reads mData.RewardsListOcc.
        SetRewardItems();

        // PageType hides the think-later button and shifts the buy button sideways to take its
        // place; any other type shows both.
        if (_type == HKXianshiLibaoDataManager.XianshiLibaoType.PageType)
        {
            thinkBtn.gameObject.SetActive(false);
            buyBtn.gameObject.transform.localPosition = new Vector3(160f, -145f, 0);
        }
        else
        {
            thinkBtn.gameObject.SetActive(true);
            buyBtn.gameObject.transform.localPosition = new Vector3(18f, -145f, 0);
        }
        
        // Textures are loaded by the names in back_img and gril_img; the "as Texture" cast gives
        // null if the loaded object is not a Texture.
        this.bgTex.mainTexture = HKResLoad.GetInstance().Load(this.mData.back_img, true, AssetBundleType.Texture, "HKAtlas_N/Pics") as Texture;
        this.girlTex.mainTexture = HKResLoad.GetInstance().Load(this.mData.gril_img, true, AssetBundleType.Texture, "HKAtlas_N/Pics") as Texture;
    }

    /// <summary>
    /// Rebuilds the reward grid for mData without destroying anything, so repeated SetData calls
    /// only grow the pool of children.
    /// </summary>
    private void SetRewardItems()
    {
        List<HKWealRewardItemData> list = mData.RewardsListOcc;
        //清理
        List<Transform> temp = itemGrid.GetChildList();

        //添加
        for (int i = 0; i < list.Count; i++)
        {
            HKUIItem item;
            // The child list is read before any cloning, so with 3 children and 5 rewards indices
            // 0–2 are reused and 3–4 are cloned.
            if (i < temp.Count)
            {
                item = temp[i].GetComponent<HKUIItem>();
            }
            else
            {
                GameObject goo = GameObject.Instantiate<GameObject>(this.itemGameClone);
                goo.transform.parent = itemGrid.transform;
                goo.transform.localPosition = Vector3.zero;
                goo.transform.localScale = Vector3.one;
                item = goo.GetComponent<HKUIItem>();
            }
            item.gameObject.SetActive(true);
            item.SetData(list[i].Id, CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.SaijiWindow);
            item.SetItemCountAlone(list[i].Count);
            item.name = i.ToString();
        }

        //删除多余的item
        for (int i = list.Count; i < temp.Count; i++)
        {
            // Surplus children are deactivated rather than destroyed so a later row with more
            // rewards can reuse them.
            temp[i].gameObject.SetActive(false);
        }
        // Asks the grid to lay out its active children again, after both showing and hiding are
        // done.
        itemGrid.repositionNow = true;
    }

    private void EventClick_BuyBtn()
    {
        if (mData != null)
            HKSingletonMonoBehaviour<HKRechargeManager>.GetInstance().OnBuy(mData.recharge_shop_id.ToString());

    }

    private void EventClick_thinkBtn()
    {

        // In PageType this button is hidden anyway, and a click in any other type is ignored as
        // well.
        if (mType == HKXianshiLibaoDataManager.XianshiLibaoType.TipsType)
        {
            HKSingletonMonoBehaviour<HKXianshiLibaoDataManager>.GetInstance().ClickThinkLaterBtn(mData);
        }
    }
}
