/*
 * Shop entry view: Init shows an icon with its count and price and keeps them as numbers for the
 * getters, and Selected toggles the highlight object.
 */
using UnityEngine;

public class ShopItem : MonoBehaviour
{
    public UISprite icon;
    public UILabel lblCount;
    public UILabel lblMoney;
    public GameObject selectForm;
    private MoneyType _moneyType;
    private int _money;
    private int _itemCount;
    private int _itemId;

    public void Init(string iconName, MoneyType moneyType, string money, string count, int itemId)
    {
        icon.spriteName = iconName;
        _moneyType = moneyType;
        // Money and count must be integer text or int.Parse throws; the labels show the text as
        // given, so "05" displays as 05 but is stored as 5.
        _money = int.Parse(money);
        _itemCount = int.Parse(count);
        _itemId = itemId;
        lblCount.text = count;
        lblMoney.text = money;
    }

    public MoneyType GetMoneyType()
    {
        return _moneyType;
    }

    public int GetMoney()
    {
        return _money;
    }

    public int GetItemCount()
    {
        return _itemCount;
    }

    public int GetItemId()
    {
        return _itemId;
    }

    public void Selected(bool isSelected)
    {
        selectForm.SetActive(isSelected);
    }
}
