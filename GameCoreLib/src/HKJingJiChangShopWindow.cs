/*
 * A modal shop window that, when opened, removes a pending menu tip for its module, picks the
 * left-menu tab that matches the hero's occupation and shows that tab's shop. ShowWin sets the
 * title, the tip text and the currency shown by treasureManager, then asks HKShopManager for the
 * item list of that occupation state. SetData lays a list out as pooled HKGuildShopItem rows in
 * the table. Row clicks open an item info window and buy clicks open the purchase tip.
 * ChangeItemByBuy and OnMoneyChange update the visible rows afterwards.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections.Generic;
using GameCoreLib;
using System.Linq;
[HKUITypeDefineAttribute(WindowType = HKUIDefine.WindowType.JingJiChangShopWindow, LayerType = GameCoreLib.WindowLayerType.ModalWindow)]
public class HKJingJiChangShopWindow : HKUIWindowBase, HKGuideCommpant
{
    public UIButton m_backButton;

    public UILabel label_Title;

    public GameObject[] leftMenuList;

    public UITable table;

    public UISlider m_slider;

    private HKShopBuyItemTips shopBuyItemTips;

    /// <summary>
    /// Pool of row components built by SetData. Rows are reused by index, and are hidden rather
    /// than destroyed when a later list is shorter.
    /// </summary>
    List<HKGuildShopItem> itemList = new List<HKGuildShopItem>();

    public UILabel tipLabel;

    public HKTreaSureManager treasureManager;

    public UISprite bottom_space_Sp;

    void Start()
    {
        // Registers with the guide manager under the full type name and hooks the back button.
        // Start runs once per instance, so this is done once.
        HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().Register(this, gameObject, GetType().FullName);
        EventDelegate.Add(m_backButton.onClick, OnBtnClick);
    }

    void Update()
    {
    }

    public override void OnOpen()
    {
        HKSingletonMonoBehaviour<HKMenuButtonTipsManager>.GetInstance().RemoveTipsByType(HKModuleDefine.moduleType.JingJiChang, "Purchase new gear");
        base.OnOpen();

        OpenLeftMenuClick();
    }

    void OnBtnClick()
    {
        // Every hooked click arrives here, so the sender is read from UIButton.current. Only the
        // back button is handled, and it closes this window.
        UIButton btn = UIButton.current;
        if (btn == m_backButton)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.JingJiChangShopWindow, true);
        }
    }

    private void OpenLeftMenuClick()
    {
        // Maps the occupation to a tab: Magician to 0, Assassin to 1 and MoWu to 2. Any other
        // occupation falls back to 0, the same tab as Magician.
        var state = (HKSpriteDefine.HKPlayerState)HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation;
        int index = 0;
        switch (state)
        {
            case HKSpriteDefine.HKPlayerState.Assassin:
                index = 1;
                break;
            case HKSpriteDefine.HKPlayerState.MoWu:
                index = 2;
                break;
            case HKSpriteDefine.HKPlayerState.Magician:
                index = 0;
                break;
            default:
                break;
        }

        // Setting an already-on toggle to true would not change its value, so in that case the
        // shop is shown directly. For example, an Assassin hero whose tab 1 is on goes through
        // OnOpenShop1 to ShowWin(Assassin). Otherwise this method only switches the toggle on and
        // makes no ShowWin call itself.
        if (leftMenuList[index].GetComponent<UIToggle>().value)
        {
            if (index == 0)
            {
                OnOpenShop0();
            }
            else if (index == 1)
            {
                OnOpenShop1();
            }
            else if (index == 2)
            {
                OnOpenShop2();
            }
        }
        else
        {
            leftMenuList[index].GetComponent<UIToggle>().value = true;
        }        
    }


    public void OnOpenShop0()
    {
        ShowWin(HKSpriteDefine.HKPlayerState.Magician);
    }

    public void OnOpenShop1()
    {
        ShowWin(HKSpriteDefine.HKPlayerState.Assassin);
    }

    public void OnOpenShop2()
    {
        ShowWin(HKSpriteDefine.HKPlayerState.MoWu);
    }

    void ShowWin(HKSpriteDefine.HKPlayerState _state)
    {
        // MoWu and any unlisted state share the Desert title. The title is set first because the
        // pay type 4 tip text embeds label_Title.text.
        switch (_state)
        {
            case HKSpriteDefine.HKPlayerState.Magician:
                label_Title.text = "Soul Shop";
                break;
            case HKSpriteDefine.HKPlayerState.Assassin:
                label_Title.text = "Shadow Shop";
                break;
            case HKSpriteDefine.HKPlayerState.MoWu:
            default:
                label_Title.text = "Desert Shop";
                break;
        }


        // Pay type 3 puts only Honor in treasureManager and pay type 4 puts only MoJing there. Any
        // other pay type leaves both the tip text and the currency list as they were, but Refresh
        // still runs.
        if (HKSingletonMonoBehaviour<HKShopManager>.GetInstance().PvpShop_PayType == 3)
        {
            tipLabel.text = "[7eadb8][2fdcd6]30%[-] of Honor will be returned when gear purchased from Arena Store is sold or dismantled.[-]";
            treasureManager.treasureDefineList.Clear();
            treasureManager.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.Honor);
        }
        else if (HKSingletonMonoBehaviour<HKShopManager>.GetInstance().PvpShop_PayType == 4)
        {
            tipLabel.text = string.Format("[7eadb8]{0}Ring and necklace unavailable\tList can be scrolled up and down[-]", label_Title.text);
            treasureManager.treasureDefineList.Clear();
            treasureManager.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.MoJing);
        }

        treasureManager.Refresh();
        // This only requests the list for this state; no rows are built here.
        HKSingletonMonoBehaviour<HKShopManager>.GetInstance().GetShopItemListByState(_state);

    }

    /// <summary>
    /// Fills the table from _list by index. Existing pool rows are reactivated, missing rows are
    /// loaded from the GuildShopItem prefab, and surplus rows are hidden.
    /// </summary>
    public void SetData(HKSpriteDefine.HKPlayerState _state, List<ShopItemModel> _list)
    {
        HKGuildShopItem item = null;
        for (int i = 0, j = _list.Count; i < j; i++)
        {
            ShopItemModel model = _list[i];

            if (itemList.Count > i)
            {
                item = itemList[i];
                item.gameObject.SetActive(true);
            }
            else
            {
                // New rows are parented under the table with zero offset and unit scale. Their buy
                // and click handlers are attached only here, so a reused row is never subscribed
                // twice.
                GameObject obj = HKResLoad.GetInstance().Load("GuildShopItem", true, AssetBundleType.Prefab, "HKUI/Prefab/Guild/", true) as GameObject;
                item = obj.GetComponent<HKGuildShopItem>();
                item.transform.parent = table.transform;
                item.transform.localPosition = Vector3.zero;
                item.transform.localScale = Vector3.one;

                item.OnBuyClick += OnBuyClick;
                UIEventListener.Get(obj).onClick += OnItemClick;

                itemList.Add(item);
            }

            item.name = model.orderIndex.ToString();
            item.SetData(model);
        }

        // Moves the bottom spacer under the last filled row, 320 units below it. With an empty
        // list, item stays null and the spacer keeps its previous parent.
        if (item != null)
        {
            bottom_space_Sp.transform.parent = item.transform;
            bottom_space_Sp.transform.localScale = Vector3.one;
            bottom_space_Sp.transform.localPosition = new Vector3(0.0f, -320.0f, 0.0f);
        }



        // Hides the rows past the end of the list. For example, 8 pooled rows and 5 models hide
        // rows 5 to 7.
        if (itemList.Count > _list.Count)
        {
            for (int i = _list.Count, j = itemList.Count; i < j; i++)
            {
                itemList[i].gameObject.SetActive(false);
            }
        }

        table.Reposition();
        m_slider.value = 0;
    }

    void OnBuyClick(ShopItemModel model)
    {
        // The tip component is cached so that ChangeItemByBuy can update it while it stays open.
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.ShopBuyItemTips, false);
        if (null != obj)
        {
            shopBuyItemTips = obj.GetComponent<HKShopBuyItemTips>();
        }

        shopBuyItemTips.SetData(model, 3);
    }

    void OnItemClick(GameObject go)
    {
        HKGuildShopItem item = go.GetComponent<HKGuildShopItem>();

        ShowItemTips(item.currModel);
    }


    void ShowItemTips(ShopItemModel shopItemModel)
    {
        if (!CommonTools.IsShowValid(shopItemModel.item_id))
        {
            return;
        }

        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.ItemInfomationWindow, false);
        HKUIItemInfomationWindow itemInfoWindow = obj.GetComponent<HKUIItemInfomationWindow>();
        itemInfoWindow.Init(shopItemModel.item_id, shopItemModel.runeId, shopItemModel.runeLevel, shopItemModel.runeOdds, shopItemModel.magciProperties);
    }

    /// <summary>
    /// 通过购买改变物品
    /// </summary>
    public void ChangeItemByBuy(int typeId, int id, int lastNum)
    {
        // The buy tip is updated only when it is active and shows the same item id. Then the first
        // active row with that id gets its new remaining limit, its color and a purchased message.
        // Later matching rows and hidden rows are left untouched.
        if (null != shopBuyItemTips && shopBuyItemTips.gameObject.activeInHierarchy && shopBuyItemTips.currModel.id == id)
        {
            shopBuyItemTips.ChangeItemByBuy(lastNum);
        }

        for (int i = 0, j = itemList.Count; i < j; i++)
        {
            HKGuildShopItem item = itemList[i];

            if (!item.gameObject.activeInHierarchy) continue;

            if (item.currModel.id == id)
            {
                item.currModel.limit_LastNum = lastNum;
                item.ChangeColor();

                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("【{0}】purchased!!", item.currModel.itemDataBase.name_i18n));

                break;
            }
        }
    }

    /// <summary>
    /// Recolors the prices of active rows only; hidden pool rows are skipped.
    /// </summary>
    public void OnMoneyChange()
    {
        for (int i = 0, j = itemList.Count; i < j; i++)
        {
            HKGuildShopItem item = itemList[i];

            if (!item.gameObject.activeInHierarchy) continue;

            item.SetPriceColor();
        }
    }

    public void GuideProgress(HKGuideBaseData _baseData)
    {

    }

    public void GuideClear()
    {

    }

}
