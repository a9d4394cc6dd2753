/*
 * Runs a modal limited-offer window with offer categories in a left column and the selected
 * category's items in a right panel. The category list comes from the data manager. The right
 * panel shows the items in either a normal grid or a package-buy grid. Opening calls SetLeftData,
 * which selects the first category. Selecting a category starts a one-second countdown and asks
 * the data manager for that category's items; the public SetRight then fills the panel from an
 * item list. currTypeItem is shared by the countdown, SetCurrObj, SetRight and the buy handlers,
 * so a category must be selected before any of them runs.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using GameCoreLib;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.XianshitehuiWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUIXianshitehuiWindow : HKUIWindowBase
{
	public UIButton						m_backButton;

	public GameObject					typeItemPrefab;
	public UIGrid						gridType;
	public UISlider						leftSlider;
	public UILabel						labelHuodongGuanbi;

	public UILabel						labelDateTip;
	public GameObject					itemPrefab;

	public GameObject					packBuyObj;
	public UIGrid						packBuyGridItem;
	public UISlider						packBuyRightSlider;

	public UITexture					adTexture;
	public UIButton						btnADBuy;
	public UISprite						spriteADBuy;
	public UISprite						spriteADBuyOver;
	public UILabel						labelYuanPrice;
	public UISprite						spriteYuanLine;
	public UILabel						labelADNum;
	public UILabel						labelDiscount;

	public GameObject					normalObj;
	public UIGrid						normalGridItem;
	public UISlider						normalRightSlider;

	/// <summary>
	/// Point at either the normal or the package-buy grid and slider; SetCurrObj sets them, and
	/// SetRight lays out items through them.
	/// </summary>
	private UIGrid						currGrid;
	private UISlider					currSlider;

	public HKUIXianshitehuiTypeItem		currTypeItem;
	/// <summary>
	/// Package-buy state for the selected category, rebuilt by SetRight. The flag turns false once
	/// any item is bought; the two counts are the discounted and the original package price in
	/// diamonds.
	/// </summary>
	public bool							currTypeCanPackBuy = true;
	public int							currTypePackBuyNum = 0;
	public int							currTypePackBuyYuanNum = 0;

	public UILabel						labelYuanjia;
	public UILabel						labelxianjia;

	/// <summary>
	/// Pooled row objects reused by index; rows beyond the current list are hidden rather than
	/// destroyed.
	/// </summary>
	private List<HKUIXianshitehuiTypeItem> 	typeItemList			= new List<HKUIXianshitehuiTypeItem>();
	private List<HKUIXianshitehuiItemItem> 	rightItemList 			= new List<HKUIXianshitehuiItemItem>();

	public override void OnOpen()
	{
		labelHuodongGuanbi.text = "No limited offer available now, please check again later";
		SetLeftData();
	}

	public override void OnClose()
	{
		// The countdown is stopped first so UpdatePassTime cannot tick on a closed window.
		StopTime();
		HKSingletonMonoBehaviour<HKXianshitehuiDataManager>.GetInstance().VerifyXianshitehuiTypeDic(true);
		base.OnClose();
	}

	private void Start()
	{
		EventDelegate.Add(m_backButton.onClick, new EventDelegate.Callback(closeWindow));
		EventDelegate.Add(btnADBuy.onClick, new EventDelegate.Callback(OnBtnADBuy));

		labelYuanjia.text = "Original Price";
		labelxianjia.text = "Current Price";
	}

	// --------------- 窗口关闭 --------------
	public void closeWindow()
	{
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.XianshitehuiWindow, true);
		// The recommendation request runs after the close call.
		HKSingletonMonoBehaviour<HKActivityDataManager>.GetInstance().ShowRecommendWin(HKUIDefine.WindowType.XianshitehuiWindow);
	}

	private void OnBtnADBuy()
	{
		// When diamonds are short, event 1137 is broadcast and no package request is sent.
		if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.GetAllDiamond() < currTypePackBuyNum)
		{
			HKEventSystem.getInstance().broadcastEvent(1137, null);
			return;
		}
		HKRequestManager.getInstance().ReqXianshitehuiBuyPack(currTypeItem.currModel.id);
	}

	/// <summary>
	/// 更新左侧tab上的红点
	/// </summary>
	public void UpdateLeftTableRed(int _typeId)
	{
		HKUIXianshitehuiTypeItem currShowWin;
		for (int i = 0; i < typeItemList.Count; i++)
		{
			currShowWin = typeItemList[i];
			// Hidden pooled tabs are skipped, so only visible categories with a matching id get
			// the red-dot update.
			if (currShowWin != null && currShowWin.gameObject.activeInHierarchy)
			{
				if (currShowWin.currModel.id == _typeId)
				{
					currShowWin.SetRedState();
				}
			}
		}
	}


	/// <summary>
	/// 设置左侧数据信息
	/// </summary>
	private void SetLeftData()
	{
		List<HKXianshitehuiTypeItemModel> _list = HKSingletonMonoBehaviour<HKXianshitehuiDataManager>.GetInstance().GetXianshitehuiTypeList();
		// An empty or null list shows the closed-offer label and hides both right panels, so no
		// category is selected.
		bool _isWuXian = _list == null || _list.Count == 0;
		labelHuodongGuanbi.gameObject.SetActive(_isWuXian);
		gridType.gameObject.SetActive(!_isWuXian);
		labelDateTip.gameObject.SetActive(!_isWuXian);
		if (_isWuXian)
		{
			packBuyObj.SetActive(false);
			normalObj.SetActive(false);
			return;
		}
		HKUIXianshitehuiTypeItem _showItem=null;
		for (int j = 0, h=_list.Count; j <h ; j++)
		{
			var _model = _list[j];
			HKUIXianshitehuiTypeItem _item;
			// Reuses an existing tab at this index; only newly created tabs get a click listener,
			// so a listener is never added twice.
			if (typeItemList.Count>j)
			{
				_item=typeItemList[j];
			}else
			{
				GameObject _go=Instantiate(typeItemPrefab)as GameObject;
				_item=_go.GetComponent<HKUIXianshitehuiTypeItem>();
				_item.transform.parent=gridType.transform;
				_item.transform.localPosition=Vector3.zero;
				_item.transform.localScale=Vector3.one;
				UIEventListener.Get(_go).onClick+=OnLeftItemClick;
				typeItemList.Add(_item);
			}
			_item.gameObject.SetActive(true);
			_item.name=_model.id.ToString();
			_item.SetData(_model);
			// Keeps the first tab as the default selection; it is never null here because the list
			// has at least one entry.
			if (null==_showItem)
			{
				_showItem=_item;
			}
		}
		if (typeItemList.Count>_list.Count)
		{
			for (int i =_list.Count , k=typeItemList.Count; i < k ; i++)
			{
				typeItemList[i].gameObject.SetActive(false);
			}
		}
		gridType.Reposition();
		leftSlider.value=0;
		// Clearing the selection ensures OnLeftItemClick does not return early when the first tab
		// was already selected, so the countdown and item request are redone.
		if (null!=currTypeItem)
		{
			currTypeItem.ChangeSelected(false);
			currTypeItem=null;
		}
		OnLeftItemClick(_showItem.gameObject);
	}

	private void OnLeftItemClick(GameObject go)
	{
		HKUIXianshitehuiTypeItem _item=go.GetComponent<HKUIXianshitehuiTypeItem>();
		// Clicking the selected tab again does nothing, which avoids restarting the countdown and
		// re-requesting items.
		if (currTypeItem==_item)
		{
			return;
		}
		if (null!=currTypeItem)
		{
			currTypeItem.ChangeSelected(false);
		}
		currTypeItem=_item;
		currTypeItem.ChangeSelected(true);
		labelDateTip.gameObject.SetActive(true);
		SetLastDT();
		HKSingletonMonoBehaviour<HKXianshitehuiDataManager>.GetInstance().ReqXianshitehuiItemForTypeId(_item.currModel);
	}

	/// <summary>
	/// 设置时间，主要是倒计时
	/// </summary>
	private void SetLastDT()
	{
		StopTime ();
		// Ticks once right away, then every second, until StopTime cancels it.
		InvokeRepeating ("UpdatePassTime", 0f, 1f);
	}

	/// <summary>
	/// 更新右侧的倒计时时间
	/// </summary>
	private void UpdatePassTime()
	{
		// Stops on its own once the date label is hidden, for example after SetRight hides it on
		// an empty list.
		if (!labelDateTip.gameObject.activeInHierarchy)
		{
			StopTime();
			return;
		}
		int _lastSecond=HKSingletonMonoBehaviour<HKXianshitehuiDataManager>.GetInstance().GetLastSecond(currTypeItem.currModel, true);
		// On expiry, the item tips window is closed and the category's key is removed from the
		// data manager. SetRight(null) then shows the closed-offer label and hides both panels.
		if (_lastSecond<=0)
		{
			StopTime();
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ItemInfomationWindow, true);
			HKSingletonMonoBehaviour<HKXianshitehuiDataManager>.GetInstance().RemoveXianshitehuiTypeDicKey(currTypeItem.currModel.id);
			SetRight(null);
			return;
		}
		labelDateTip.text = string.Format("This promotion will be closed in [2fdcd6]{0}[-]",CommonTools.GetHourMaxTypeBySecond(_lastSecond));
	}

	/// <summary>
	/// 停止倒计时
	/// </summary>
	public void StopTime()
	{
		CancelInvoke("UpdatePassTime");
	}

	/// <summary>
	/// 设置当前对象
	/// </summary>
	public void SetCurrObj()
	{
		// A bag_discount of zero or less means a normal category with only single purchases; above
		// zero, the package panel is used.
		bool _isNormalType = currTypeItem.currModel.TableXianshitehui.bag_discount <= 0;
		packBuyObj.SetActive(!_isNormalType);
		normalObj.SetActive(_isNormalType);
		if (_isNormalType)
		{
			currGrid=normalGridItem;
			currSlider=normalRightSlider;
		}else
		{
			currGrid=packBuyGridItem;
			currSlider=packBuyRightSlider;
			adTexture.mainTexture=HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetNormalTexture(currTypeItem.currModel.TableXianshitehui.bag_res);
			// Getnum turns the percentage into tenths; a bag_discount of 80 gives 8.
			labelDiscount.text=string.Format("{0}{1}",CommonTools.GetMaxNumByNumForTen(Getnum(currTypeItem.currModel.TableXianshitehui.bag_discount)),"Bulk Purchase Discount");
		}
	}

	private int Getnum(int _num)
	{
		// Integer division rounds down and the result never drops below 1: 80 gives 8, 5 gives 0
		// and then 1.
		int _return=_num/10;
		if (_return<1)
		{
			return 1;
		}
		return _return;
	}

	/// <summary>
	/// 设置按钮购买状态
	/// </summary>
	public void SetBtnADBuyState()
	{
		// Prices of zero or less are stored and shown as 1.
		if (currTypePackBuyNum<=0)
		{
			currTypePackBuyNum=1;
		}
		if (currTypePackBuyYuanNum<=0)
		{
			currTypePackBuyYuanNum=1;
		}
		labelADNum.text=currTypePackBuyNum.ToString();
		labelYuanPrice.text=currTypePackBuyYuanNum.ToString();
		spriteADBuy.gameObject.SetActive(currTypeCanPackBuy);
		spriteADBuyOver.gameObject.SetActive(!currTypeCanPackBuy);
		// Turning off the collider stops clicks once the package can no longer be bought; the two
		// sprites switch to match.
		btnADBuy.GetComponent<BoxCollider2D>().enabled=currTypeCanPackBuy;
	}

	/// <summary>
	/// 设置右侧数据
	/// </summary>
	/// <param name="_list">List.</param>
	public void SetRight(List<HKXianshitehuiItemModel> _list)
	{
		// SetCurrObj has to run first so currGrid and currSlider point at the right panel before
		// items are placed.
		SetCurrObj();
		currTypeCanPackBuy = true;
		currTypePackBuyNum = 0;
		currTypePackBuyYuanNum = 0;
		bool _isNormalType = currTypeItem.currModel.TableXianshitehui.bag_discount <= 0;
		bool _isWuXian = _list == null || _list.Count == 0;
		labelHuodongGuanbi.gameObject.SetActive(_isWuXian);
		currGrid.gameObject.SetActive(!_isWuXian);
		labelDateTip.gameObject.SetActive(!_isWuXian);
		if (_isWuXian)
		{
			packBuyObj.SetActive(false);
			normalObj.SetActive(false);
			return;
		}

		for (int j = 0, h = _list.Count; j <h ; j++)
		{
			HKXianshitehuiItemModel _model = _list[j];
			HKUIXianshitehuiItemItem _item;
			if (rightItemList.Count>j)
			{
				_item=rightItemList[j];
				// A pooled item may still sit under the other grid from an earlier category, so it
				// is re-parented on every reuse.
				_item.transform.parent=currGrid.transform;
			}else
			{
				GameObject _go=Instantiate(itemPrefab)as GameObject;
				_item=_go.GetComponent<HKUIXianshitehuiItemItem>();
				_item.transform.parent=currGrid.transform;
				_item.transform.localPosition=Vector3.zero;
				_item.transform.localScale=Vector3.one;
				UIEventListener.Get(_item.gameObject).onClick=OnItemClick;
				_item.OnBuyClick=OnBuyClick;
				rightItemList.Add(_item);
			}
			_item.gameObject.SetActive(true);
			_item.name=_model.id.ToString();
			_item.SetData(_model);
			if (!_isNormalType)
			{
				// Any item already bought makes the whole package unavailable, while the original
				// price keeps summing over every item.
				if (currTypeCanPackBuy&&_model.buyOver)
				{
					currTypeCanPackBuy=false;
				}
				currTypePackBuyYuanNum=currTypePackBuyYuanNum+_model.Model.consume_diamond;
			}
		}
		if (rightItemList.Count>_list.Count)
		{
			for (int i =_list.Count , k=rightItemList.Count; i < k ; i++)
			{
				rightItemList[i].gameObject.SetActive(false);
			}
		}
		currGrid.Reposition();
		currSlider.value=0;
		// 套装的情况下，现在要计算下折扣后的剩余钻图真实值
		if (!_isNormalType)
		{
			// Scales the summed price by the percentage and truncates; items costing 200 and 300
			// with bag_discount 80 give an original price of 500 and a package price of 400.
			currTypePackBuyNum=(int)(currTypePackBuyYuanNum*(currTypeItem.currModel.TableXianshitehui.bag_discount/100f));
			SetBtnADBuyState();
		}
	}

	/// <summary>
	/// 设置右侧窗口购买状态(单购)
	/// </summary>
	/// <param name="_itemId">Item identifier.</param>
	public void SetRightItemBuyOver(int _itemId)
	{
		HKUIXianshitehuiItemItem _item;
		for (int i = 0, h = rightItemList.Count; i < h; i++)
		{
			_item=rightItemList[i];
			// Marks only the first visible match. A single purchase also makes the package
			// unavailable.
			if (_item.gameObject.activeInHierarchy&&_item.currModel.id==_itemId)
			{
				_item.SetBuyState(true);
				HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("【{0}】purchased!!",_item.currModel.ItemDataBase.name_i18n),0);
				currTypeCanPackBuy=false;
				SetBtnADBuyState();
				break;
			}
		}
	}

	/// <summary>
	/// 设置右侧窗口购买状态(打包购买)
	/// </summary>
	public void SetRightItemBuyOverForPackBuy()
	{
		currTypeCanPackBuy=false;
		SetBtnADBuyState();
		HKUIXianshitehuiItemItem _item;
		for (int i = 0, h = rightItemList.Count; i < h; i++)
		{
			_item=rightItemList[i];
			// Only visible rows belong to the current category, so pooled hidden rows are left
			// alone.
			if (_item.gameObject.activeInHierarchy)
			{
				_item.SetBuyState(true);
			}
		}
		HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Purchased",0);
	}

	/// <summary>
	/// 道具点击
	/// </summary>
	/// <param name="go">Go.</param>
	private void OnItemClick(GameObject go)
	{
		HKUIXianshitehuiItemItem _item=go.GetComponent<HKUIXianshitehuiItemItem>();
		ShowItemTips(_item.currModel.ItemDataBase.id);
	}

	/// <summary>
	/// 显示道具基础tips
	/// </summary>
	/// <param name="m_itemId">道具id</param>
	private void ShowItemTips(int m_itemId)
	{
		if(!CommonTools.IsShowValid(m_itemId)){
			return;
		}
		
		GameObject _gameObject =  HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.ItemInfomationWindow,false);
		var itemInfomationWindow = _gameObject.GetComponent<HKUIItemInfomationWindow>();
		itemInfomationWindow.Init(m_itemId);
	}

	private void OnBuyClick(HKXianshitehuiItemModel model)
	{
		bool _isNormalType = currTypeItem.currModel.TableXianshitehui.bag_discount <= 0;
		// In a package category that can still be bought as a package, a single purchase needs
		// confirmation, because it forfeits the package.
		if (!_isNormalType&&currTypeCanPackBuy)
		{
			HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openCommonDialogWindow(
				(_isOk, j) =>
				{
					if (_isOk)
					{
						SendItemBuy(model);
					}
				}, "If you select individual purchase, you will be ineligible to make package purchase.  Confirm to purchase?",
				null, "Cancel", "Confirm", NGUIText.Alignment.Center, false, true, true);
		}else
		{
			SendItemBuy(model);
		}
	}

	private void SendItemBuy(HKXianshitehuiItemModel model)
	{
		// Single purchases are checked against the item's discounted price, not its original
		// consume_diamond.
		if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.GetAllDiamond() < model.Model.discount_consume_diamond)
		{
			HKEventSystem.getInstance().broadcastEvent(1137, null);
			return;
		}
		HKRequestManager.getInstance().ReqXianshitehuiBuyItem(currTypeItem.currModel.id, model.id);
	}
}
