/*
 * Builds the shop popup once on awake: one tab per shop table row, plus a fixed pool of four item
 * slots that are refilled from whichever tab is selected. Clicking a slot does one of two things.
 * For diamond-priced items it spends the diamond balance stored in PlayerPrefs under key 50000.
 * For anything else it starts a real-money payment whose result arrives later in OnCallBack. Each
 * balance change is written back to PlayerPrefs and pushed to the tabs, the top bar and, when
 * present, the game window's item table. ShowWindow plays the enter tween and, when it finishes,
 * selects the tab for the requested item ID.
 */
using System;
using System.Collections.Generic;
using Core.MVC;
using UnityEngine;

public class UIShop : UIBaseWindow, IWindowAnimation
{
	public GameObject _tabPrefab;
	public GameObject _itemPrefab;
	private TweenPosition _twPosition;
	private GameObject _btnClose;
	private UIGrid _tabGrid;
	private UIGrid _itemGrid;
	private UIScrollView _tabScroll;
	private List<GameObject> _mObjList;
	private List<GameObject> _itemObjList;

	private UILabel _lblExplain;

	private int _buyItem;

	private int _buyCount;//购买的钻石数量

	private int _money;

	private int _diamondCount;

	private GameObject _btnClose2;

	public override void InitWindowOnAwake()
	{
		windowID = WindowID.WindowID_Shop;
		base.InitWindowOnAwake();
		InitWindowData();
		_btnClose = GameUtility.FindDeepChild(gameObject, "topLeft/Close").gameObject;
		_tabGrid = GameUtility.FindDeepChild<UIGrid>(gameObject, "Center/Scroll View/Grid");
		_tabScroll = GameUtility.FindDeepChild<UIScrollView>(gameObject, "Center/Scroll View");
		_itemGrid = GameUtility.FindDeepChild<UIGrid>(gameObject, "Center/ItemGrid");
		_lblExplain = GameUtility.FindDeepChild<UILabel>(gameObject, "Center/explain");
		_btnClose2 = GameUtility.FindDeepChild(gameObject, "Center/Close2").gameObject;
		UIEventListener.Get(_btnClose).onClick = delegate
		{
			UIManager.GetInstance().HideWindow(windowID);
		};
		UIEventListener.Get(_btnClose2).onClick = delegate
		{
			UIManager.GetInstance().HideWindow(windowID);
		};
		_mObjList = new List<GameObject>();
		_itemObjList = new List<GameObject>();
		// Each table entry becomes a tab whose click listener carries the entry's itemId.
		// int.Parse throws if that column is not an integer string.
		Dictionary<string, TemplateShop> shopTable = CsvManager.Instance.GetCsv<TemplateShop>();
		foreach (KeyValuePair<string, TemplateShop> item in shopTable)
		{
			GameObject tabObj = NGUITools.AddChild(_tabGrid.gameObject, _tabPrefab);
			tabObj.SetActive(true);
			UIDragScrollView dragScroll = tabObj.GetComponent<UIDragScrollView>();
			dragScroll.scrollView = _tabScroll;
			ShopTab shopTab = tabObj.GetComponent<ShopTab>();
			shopTab.Init(item.Value, isNotKey: false);
			UIBtnListener tabListener = UIBtnListener.Get(tabObj);
			tabListener.SetClickListener(BtnClick, int.Parse(item.Value.itemId));
			_mObjList.Add(tabObj);
		}
		_tabGrid.Reposition();
		// Four slots are created once and reused by every tab. Each listener carries the slot's
		// 1-based position, which ItemClick later formats as the payment code.
		for (int i = 0; i < 4; i++)
		{
			GameObject itemObj = NGUITools.AddChild(_itemGrid.gameObject, _itemPrefab);
			itemObj.SetActive(true);
			UIBtnListener itemListener = UIBtnListener.Get(itemObj);
			itemListener.SetClickListener(ItemClick, i + 1);
			_itemObjList.Add(itemObj);
		}
		_itemGrid.Reposition();
		_buyItem = 50000;//钻石
	}

	public override void InitWindowData()
	{
		base.InitWindowData();
		windowData.windowType = UIWindowType.PopUp;
		windowData.showMode = UIWindowShowMode.DoNothing;
		windowData.colliderMode = UIWindowColliderMode.WithBg;
	}

	/// <summary>
	/// Selects one tab and refills the slots from its semicolon-separated count string, read in
	/// pairs. For "10;100;50;450" the loop runs with i=0 and i=2: slot 0 gets ("100","10") and slot
	/// 1 gets ("450","50"), since getCount[i+1] is passed before getCount[i]. Pairs beyond the
	/// fourth are ignored.
	/// </summary>
	private void BtnClick(GameObject gameObj, int param)
	{
		_mObjList.ApplyAllItem(delegate(GameObject Tab)
		{
			Tab.GetComponent<ShopTab>().Selected(false);
		});
		ShopTab tab = gameObj.GetComponent<ShopTab>();
		tab.Selected(true);
		string[] getCount = tab.GetCount.Split(';');
		int itemIndex = 0;
		for (int i = 0; i < getCount.Length && itemIndex < 4; i += 2, itemIndex++)
		{
			_itemObjList[itemIndex].SetActive(true);
			_itemObjList[itemIndex].GetComponent<ShopItem>().Init(tab.GetIcon, tab.GetMoneyType(), getCount[i + 1], getCount[i], tab.GetItemId);
		}
		// Hides the leftover slots so a tab with fewer pairs does not keep showing the previous
		// tab's items.
		for (int j = itemIndex; j < 4; j++)
		{
			_itemObjList[j].SetActive(false);
		}
		_lblExplain.text = tab.GetExplain;
	}

	/// <summary>
	/// Clears the selection marker on every slot, then turns on this slot's selectForm directly.
	/// </summary>
	private void ItemClick(GameObject gameObj, int param)
	{
		_itemObjList.ApplyAllItem(delegate(GameObject Tab)
		{
			Tab.GetComponent<ShopItem>().Selected(false);
		});
		ShopItem shopItem = gameObj.GetComponent<ShopItem>();
		shopItem.selectForm.SetActive(true);
		if (shopItem.GetMoneyType() == MoneyType.MT_Diamond)
		{
			int diamondKey = 50000;
			int diamonds = PlayerPrefs.GetInt(diamondKey.ToString());
			// Worked example: balance 120, price 100, count 3, already owned 2. The item key
			// becomes 5 and the balance becomes 20. The item count is saved before the diamonds
			// are deducted.
			if (diamonds >= shopItem.GetMoney())
			{
				int itemCount = PlayerPrefs.GetInt(shopItem.GetItemId().ToString());
				itemCount += shopItem.GetItemCount();
				PlayerPrefs.SetInt(shopItem.GetItemId().ToString(), itemCount);
				// The game window may not exist, so its item table is refreshed only when the
				// lookup returns a live object.
				UIGame gameWindow = (UIGame)UIManager.GetInstance().GetGameWindow(WindowID.WindowID_Game);
				if (gameWindow)
				{
					gameWindow._attackItemTable.SetItemCount(shopItem.GetItemId(), itemCount);
				}
				diamonds -= shopItem.GetMoney();
				PlayerPrefs.SetInt(diamondKey.ToString(), diamonds);
				_mObjList.ApplyAllItem(delegate(GameObject Item)
				{
					Item.GetComponent<ShopTab>().UpdateCount();
				});
				UITopbar topbar = (UITopbar)UIManager.GetInstance().GetGameWindow(WindowID.WindowID_TopBar);
				if (topbar)
				{
					topbar.SetDiamondCount(diamonds);
				}
				NotifyManager.RaiseEvent(EventTypes.DiamondChange, shopItem.GetMoney(), false, shopItem.GetItemId(), shopItem.GetItemCount());
			}
			else
			{
				// Agreeing calls BuyItem(50000), which switches to the diamond tab inside the same
				// open shop.
				UIManager.GetInstance().ShowMessageBox("没有足够的钻石，\n是否要去购买钻石。", "是", delegate
				{
					UIManager.GetInstance().CloseMessageBox();
					BuyItem(50000);
				}, "否", delegate
				{
					UIManager.GetInstance().CloseMessageBox();
				}, string.Empty);
			}
		}
		else
		{
			// Other money types buy diamonds with real money. Count and price are stored in fields
			// because OnCallBack reads them when the payment result arrives later.
			_buyCount = shopItem.GetItemCount();
			_money = shopItem.GetMoney();
			UIManager.GetInstance().ShowMessageBox("是否花费人民币" + shopItem.GetMoney() + "元购买" + shopItem.GetItemCount() + "颗钻石", "购买", delegate
			{
				// The handler is assigned only after the player confirms, and it replaces whatever
				// handler was stored in that slot before. The product code is the slot position
				// padded to three digits, so slot 2 sends "002".
				Msg.Instance.onCallBack = OnCallBack;
				CallDeviceAPI.GetInstance().PayMoney(param.ToString("D3"), shopItem.GetMoney().ToString(), _buyCount);
				UIManager.GetInstance().CloseMessageBox();
			}, "取消", delegate
			{
				UIManager.GetInstance().CloseMessageBox();
			}, "钻石" + shopItem.GetItemCount() + "颗");
		}
	}

	private void OnCallBack(string mesg)
	{
		// Any result other than "0" leaves the balance and _buyCount unchanged.
		if (mesg == "0")//购买成功
		{
			Debug.Log("PayStat--_money:" + _money + "---diamondAmount:" + _buyCount);
			int diamondKey = 50000;
			// The balance is read again at callback time, so any diamonds spent in the meantime
			// are already subtracted before _buyCount is added.
			int diamonds = PlayerPrefs.GetInt(diamondKey.ToString());
			PlayerPrefs.SetInt(diamondKey.ToString(), diamonds + _buyCount);
			_mObjList.ApplyAllItem(delegate(GameObject Item)
			{
				Item.GetComponent<ShopTab>().UpdateCount();
			});
			UITopbar topbar = (UITopbar)UIManager.GetInstance().GetGameWindow(WindowID.WindowID_TopBar);
			if (topbar)
			{
				topbar.SetDiamondCount(diamonds + _buyCount);
			}
			// FirstRecharge defaults to 0, so the first-recharge window opens only after the first
			// successful payment; the flag stops it from opening again.
			if (PlayerPrefs.GetInt("FirstRecharge", 0) == 0)
			{
				PlayerPrefs.SetInt("FirstRecharge", 1);
				UIManager.GetInstance().ShowWindow(WindowID.WindowID_FirstRecharge);
			}
			CallDeviceAPI.GetInstance().PayStat(_money, _buyCount);
			// Zeroing _buyCount means a repeated success message adds nothing more for the same
			// purchase.
			_buyCount = 0;
		}
	}

	/// <summary>
	/// Tab counts are refreshed on every show. When data is given it must be a boxed int item ID,
	/// or the cast throws. The tab is selected only after the enter tween ends.
	/// </summary>
	public override void ShowWindow(object data = null)
	{
		base.ShowWindow(data);
		_mObjList.ApplyAllItem(delegate(GameObject Item)
		{
			Item.GetComponent<ShopTab>().UpdateCount();
		});
		_buyItem = 50000;
		if (data != null)
		{
			_buyItem = (int)data;
		}
		EnterAnimation(delegate
		{
			BuyItem(_buyItem);
		});
	}

	/// <summary>
	/// IsLock stays true for the whole exit tween. The window is deactivated and the caller's
	/// action runs only when the tween finishes.
	/// </summary>
	public override void HideWindow(Action action)
	{
		IsLock = true;
		QuitAnimation(delegate
		{
			IsLock = false;
			NGUITools.SetActive(gameObject, false);
			if (action != null)
			{
				action();
			}
		});
	}

	/// <summary>
	/// The tween is looked up on first use and shared by both directions. EventDelegate.Set
	/// replaces any earlier finish callback, so only the newest one runs.
	/// </summary>
	public void EnterAnimation(EventDelegate.Callback onComplete)
	{
		if (_twPosition == null)
		{
			_twPosition = gameObject.GetComponentInChildren<TweenPosition>();
		}
		_twPosition.PlayForward();
		EventDelegate.Set(_twPosition.onFinished, onComplete);
	}

	public void QuitAnimation(EventDelegate.Callback onComplete)
	{
		if (_twPosition == null)
		{
			_twPosition = gameObject.GetComponentInChildren<TweenPosition>();
		}
		_twPosition.PlayReverse();
		EventDelegate.Set(_twPosition.onFinished, onComplete);
	}

	public void ResetAnimation()
	{
		if (_twPosition != null)
		{
			_twPosition.ResetToBeginning();
		}
	}

	/// <summary>
	/// Selects the first tab whose item ID equals id, as if it had been clicked. If no tab matches,
	/// the current selection stays as it is.
	/// </summary>
	public void BuyItem(int id)
	{
		foreach (GameObject mObj in _mObjList)
		{
			ShopTab tab = mObj.GetComponent<ShopTab>();
			if (tab.GetItemId == id)
			{
				BtnClick(mObj, 0);
				break;
			}
		}
	}
}
