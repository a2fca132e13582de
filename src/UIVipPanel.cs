/*
 * VIP purchase popup. The recharge button starts a fixed-price real-money payment only while the
 * VIP flag in PlayerPrefs is unset. A successful payment callback sets the flag, closes the window
 * and, during attack-item selection, adds a unit in the game window. The window scales in and out
 * with a TweenScale found among its children.
 */
using System;
using Core.MVC;
using UnityEngine;

public class UIVipPanel : UIBaseWindow, IWindowAnimation
{
	private GameObject _btnRecharge;

	private GameObject _btnClose;

	private TweenScale _twScale;

	public override void InitWindowOnAwake()
	{
		base.InitWindowOnAwake();
		windowID = WindowID.WindowID_VipPanel;
		InitWindowData();
		_btnRecharge = GameUtility.FindDeepChild(gameObject, "recharge").gameObject;
		_btnClose = GameUtility.FindDeepChild(gameObject, "close").gameObject;
		UIEventListener.Get(_btnRecharge).onClick = delegate
		{
			if (PlayerPrefs.GetInt("VIP", 0) <= 0)
			{
				// The result handler is registered before the confirmation box appears. If the
				// player cancels, no payment starts, but the handler stays assigned.
				Msg.Instance.onCallBack = OnCallBack;
				UIManager.GetInstance().ShowMessageBox("是否花费人民币8元购买VIP特权", "购买", delegate
				{
					CallDeviceAPI.GetInstance().PayMoney("005", "8", 0);
					UIManager.GetInstance().CloseMessageBox();
				}, "取消", delegate
				{
					UIManager.GetInstance().CloseMessageBox();
				}, "VIP特权");
			}
		};
		UIEventListener.Get(_btnClose).onClick = delegate
		{
			UIManager.GetInstance().HideWindow(windowID);
		};
	}

	private void OnCallBack(string mesg)
	{
		// Only "0" is handled; any other result leaves VIP unset and the window open.
		if (mesg == "0")
		{
			UIManager.GetInstance().HideWindow(windowID);
			PlayerPrefs.SetInt("VIP", 1);
			UIManager.GetInstance().ShowMessageBox("恭喜你！\nVIP特权购买成功,可永久增加一种出战小兵！", "知道了", delegate
			{
				UIManager.GetInstance().CloseMessageBox();
			});
			// The game window's selection and item table are refreshed only while the game is in
			// the attack-item selection state.
			if (ToolSingleton<ManagerGameState>.Instance.GetState == GameState.GS_Select_AttackItem)
			{
				UIGame gameWindow = (UIGame)UIManager.GetInstance().GetGameWindow(WindowID.WindowID_Game);
				if (gameWindow)
				{
					gameWindow._attackItemSelect.UpdateVip();
					gameWindow._attackItemTable.AddAttackItem();
				}
			}
			CallDeviceAPI.GetInstance().PayStat(8, 0);
		}
	}

	public override void InitWindowData()
	{
		base.InitWindowData();
		windowData.windowType = UIWindowType.PopUp;
		windowData.showMode = UIWindowShowMode.DoNothing;
		windowData.colliderMode = UIWindowColliderMode.WithBg;
	}

	public override void ShowWindow(object data = null)
	{
		base.ShowWindow(data);
		// The recharge button is disabled once the VIP flag is anything but 0, so the purchase
		// cannot be started again.
		_btnRecharge.GetComponent<UIButton>().isEnabled = PlayerPrefs.GetInt("VIP", 0) == 0;
		EnterAnimation(delegate
		{
		});
	}

	public override void HideWindow(Action action)
	{
		// The window is deactivated and action runs only after the scale-out tween ends.
		QuitAnimation(delegate
		{
			NGUITools.SetActive(gameObject, false);
			if (action != null)
			{
				action();
			}
		});
	}

	public void EnterAnimation(EventDelegate.Callback onComplete)
	{
		if (_twScale == null)
		{
			_twScale = gameObject.GetComponentInChildren<TweenScale>();
		}
		_twScale.PlayForward();
		EventDelegate.Set(_twScale.onFinished, onComplete);
	}

	public void QuitAnimation(EventDelegate.Callback onComplete)
	{
		if (_twScale == null)
		{
			_twScale = gameObject.GetComponentInChildren<TweenScale>();
		}
		_twScale.PlayReverse();
		EventDelegate.Set(_twScale.onFinished, onComplete);
	}

	public void ResetAnimation()
	{
		if (_twScale != null)
		{
			_twScale.ResetToBeginning();
		}
	}
}
