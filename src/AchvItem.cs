/*
 * Binds one achievement template row to a list entry. Init copies the ID, type and target text
 * into private fields, shows the description and target on the two labels, and looks up the
 * listener on the child named Get1. The read-only properties hand the copied values back to
 * whoever holds the entry.
 */
using System;
using Core.MVC;
using UnityEngine;

public class AchvItem : MonoBehaviour
{
	public UILabel lblDiscribe;

	public UILabel lblTarget;

	public GameObject btnGet;

	private int AchvId;

	private int Type;

	private string AchvTarget;

	private UIBtnListener btnLis;

	private string rewsKind;

	private string rewsID;

	private string rewsCount;

	public int GetAchvId
	{
		get
		{
			return AchvId;
		}
	}

	public int GetType
	{
		get
		{
			return Type;
		}
	}

	public string GetAchvTarget
	{
		get
		{
			return AchvTarget;
		}
	}

	public string GetrewsKind
	{
		get
		{
			return rewsKind;
		}
	}

	public string GetrewsID
	{
		get
		{
			return rewsID;
		}
	}

	public string GetrewsCount
	{
		get
		{
			return rewsCount;
		}
	}

	public void Init(TemplateAchievement achv)
	{
		AchvId = achv.AchvID;
		Type = achv.Type;
		lblDiscribe.text = achv.Discribe;
		AchvTarget = achv.AchvTarget;
		lblDiscribe.text = achv.Discribe;
		lblTarget.text = AchvTarget;
		btnLis = GameUtility.FindDeepChild<UIBtnListener>(gameObject, "Get1");
	}
}
