/*
 * Fixed top bar that shows diamond and gold counters, read from PlayerPrefs on every show. Its
 * buttons return to the previous window, open the shop with 50000 as data, open the money
 * exchange, or request a stamina exchange. Other windows push new diamond totals through
 * SetDiamondCount.
 */
using Core.MVC;
using UnityEngine;

public class UITopbar : UIBaseWindow
{
	private GameObject _btnReturn;

	private UpdateNum _diamondCount;

	private GameObject _btnAddDiamond;

	private UpdateNum _allGold;

	private GameObject _btnMoney;

	private GameObject _btnAddStamina;

	/// <summary>
	/// The value must be an integer string; int.Parse throws on anything else.
	/// </summary>
	public string GoldCount
	{
		set
		{
			_allGold.SetCount(int.Parse(value));
		}
	}

	public override void InitWindowOnAwake()
	{
		windowID = WindowID.WindowID_TopBar;
		base.InitWindowOnAwake();
		InitWindowData();
		_btnReturn = GameUtility.FindDeepChild(gameObject, "topleft/Return").gameObject;
		_diamondCount = GameUtility.FindDeepChild<UpdateNum>(gameObject, "topRight/Diamond");
		_btnAddDiamond = GameUtility.FindDeepChild(gameObject, "topRight/Diamond/button").gameObject;
		_allGold = GameUtility.FindDeepChild<UpdateNum>(gameObject, "topRight/Gold");
		_btnMoney = GameUtility.FindDeepChild(gameObject, "topRight/Gold/add").gameObject;
		_btnAddStamina = GameUtility.FindDeepChild(gameObject, "topRight/Stamina/add").gameObject;
		UIEventListener.Get(_btnReturn).onClick = delegate
		{
			UIManager.GetInstance().ReturnWindow();
		};
		UIEventListener.Get(_btnAddDiamond).onClick = delegate
		{
			ShowWindowData showWindowData = new ShowWindowData();
			// 50000 is the same item ID the shop uses for its diamond tab.
			showWindowData.data = 50000;
			UIManager.GetInstance().ShowWindow(WindowID.WindowID_Shop, showWindowData);
		};
		UIEventListener.Get(_btnMoney).onClick = delegate
		{
			UIManager.GetInstance().ShowWindow(WindowID.WindowID_MoneyExchange);
		};
		UIEventListener.Get(_btnAddStamina).onClick = delegate
		{
			// Capacity is the stored bonus plus the configured max. Example: 5 + 50 gives 55, so a
			// stamina of 40 raises the exchange event and a stamina of 55 does nothing.
			int maxStamina = PlayerPrefs.GetInt(55000.ToString(), 0) + StaminaConfig.Instance().getInt("max");
			int stamina = PlayerPrefs.GetInt(55001.ToString(), 0);
			if (stamina < maxStamina)
			{
				NotifyManager.RaiseEvent(EventTypes.StaminaExchange, StaminaConfig.Instance().getInt("staminaCount"));
			}
		};
	}

	public override void InitWindowData()
	{
		base.InitWindowData();
		windowData.windowType = UIWindowType.Fixed;
	}

	public override void ShowWindow(object data = null)
	{
		base.ShowWindow(data);
		// Missing keys read as 0, so a new player sees zero diamonds and zero gold.
		_diamondCount.Init(PlayerPrefs.GetInt(50000.ToString()));
		_allGold.Init(PlayerPrefs.GetInt(50001.ToString(), 0));
	}

	public void SetDiamondCount(int count)
	{
		_diamondCount.SetCount(count);
	}
}
