/*
 * Runs the quantity picker for buying a dark tower shop item. SetData stores the shop row and item
 * and works out how many the held currency can pay for, then SetCenterData fills the panel and
 * sets the starting count. Every change to the count, whether from the four step buttons or the
 * input box, goes through ChangeNum, which clamps it and shows the total cost.
 */
using System.Text.RegularExpressions;
using UnityEngine;

public class HKDarkTowerShopBuyUI : MonoBehaviour
{
	public HKUIItem item;

	public UILabel labelDes;

	public UIPanel panelDes;

	public UISlider sliderDes;

	public UILabel labelTotal;

	public UILabel labelDemand;

	public UIButton m_BtnJian;

	public UIButton m_BtnAdd;

	public UIButton m_BtnJianTen;

	public UIButton m_BtnAddTen;

	public UIInput inputBuyNum;

	public UIButton m_BtnBuy;

	private int currBuyNum;

	private int price;

	private bool canReduceZero;

	private int canBuyMaxNum;

	private table_lianyu_shop myShopData;

	private table_item_model myItemModel;

	private HKDarkTowerShopItemClick parentWindow;

	/// <summary>
	/// Reads the held amount of the shop currency on every access, so it reflects current holdings.
	/// </summary>
	private int currPrice
	{
		get
		{
			return CommonTools.GetHaveNum(HKTreaSureDefine.TreaSureType.lianyubi);
		}
	}

	private void Awake()
	{
		EventDelegate.Add(m_BtnJian.onClick, OnBtnClick);
		EventDelegate.Add(m_BtnAdd.onClick, OnBtnClick);
		EventDelegate.Add(m_BtnJianTen.onClick, OnBtnClick);
		EventDelegate.Add(m_BtnAddTen.onClick, OnBtnClick);
		EventDelegate.Add(m_BtnBuy.onClick, OnBtnClick);
		EventDelegate.Add(inputBuyNum.onSubmit, InputBuyNumChange);
	}

	public void SetData(table_lianyu_shop shopData, table_item_model itemData, HKDarkTowerShopItemClick parwin)
	{
		if (shopData != null && itemData != null)
		{
			parentWindow = parwin;
			myShopData = shopData;
			myItemModel = itemData;
			price = myShopData.price;
			// Integer division gives the affordable count: 250 held at price 100 gives 2.
			canBuyMaxNum = currPrice / price;
			SetCenterData();
		}
	}

	public void SetCenterData()
	{
		item.SetData(myItemModel, CommonTools.HKUIItemType.None, HKUIDefine.WindowType.DarkTowerWindow);
		if (canBuyMaxNum == 0)
		{
			canReduceZero = true;
			ChangeNum(0);
		}
		else
		{
			canReduceZero = false;
			ChangeNum(1);
		}
		labelDes.text = string.Format(HKI18NDefine.DarkTowerShopDes, Regex.Unescape(myItemModel.des_i18n));
		panelDes.Refresh();
		sliderDes.value = 0f;
		labelTotal.text = (currPrice.ToString());
	}

	public void InputBuyNumChange()
	{
		int num = 1;
		// TryParse writes 0 on bad input and replaces the default 1. ChangeNum then lifts 0 to 1
		// unless nothing is affordable.
		int.TryParse(inputBuyNum.value, out num);
		ChangeNum(num);
	}

	private void ChangeNum(int num)
	{
		currBuyNum = num;
		// When nothing is affordable, the count is pinned at 0. Otherwise it is kept between 1 and
		// canBuyMaxNum, so with a maximum of 2, an input of 5 becomes 2 at a cost of 200 for price
		// 100.
		if (canReduceZero)
		{
			currBuyNum = 0;
		}
		else if (currBuyNum < 1 || canBuyMaxNum == 0)
		{
			currBuyNum = 1;
		}
		else if (currBuyNum > canBuyMaxNum)
		{
			currBuyNum = canBuyMaxNum;
		}
		int cost = currBuyNum * price;
		if (currBuyNum > 1 && currPrice < cost)
		{
			currBuyNum = currPrice / price;
			if (currBuyNum <= 0)
			{
				currBuyNum = 1;
			}
			cost = currBuyNum * price;
		}
		inputBuyNum.value = currBuyNum.ToString();
		labelDemand.text = cost.ToString();
	}

	private void OnBtnClick()
	{
		UIButton uiButton = UIButton.current;
		if (uiButton == m_BtnJian)
		{
			ChangeNum(currBuyNum - 1);
		}
		else if (uiButton == m_BtnAdd)
		{
			ChangeNum(currBuyNum + 1);
		}
		else if (uiButton == m_BtnJianTen)
		{
			ChangeNum(currBuyNum - 10);
		}
		else if (uiButton == m_BtnAddTen)
		{
			ChangeNum(currBuyNum + 10);
		}
		else if (uiButton == m_BtnBuy)
		{
			RequestBuy();
		}
	}

	private void RequestBuy()
	{
		// Shows the lack-of-currency message when nothing is affordable or the cost exceeds
		// current holdings, and otherwise closes the parent panel.
		if (canBuyMaxNum == 0)
		{
			HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(HKI18NDefine.DarkTowerLackOfMoney, 0);
			return;
		}
		int num = currBuyNum * price;
		if (currPrice < num)
		{
			HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(HKI18NDefine.DarkTowerLackOfMoney, 0);
		}
		else
		{
			parentWindow.Close();
		}
	}
}
