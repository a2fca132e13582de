/*
 * Shop tab view built from a TemplateShop row: it shows the icon and, for key items, the owned
 * count from PlayerPrefs, and exposes the row's fields.
 */
using UnityEngine;

public class ShopTab : MonoBehaviour
{
    public UISprite icon;
    public UILabel lblCount;
    public GameObject selectForm;
    private TemplateShop _data;
    private bool _isNotKey;

    public int GetItemId
    {
        // Parses itemId on every read; an id that isn't numeric throws.
        get { return int.Parse(_data.itemId); }
    }

    public string GetCount
    {
        get { return _data.count; }
    }

    public string GetIcon
    {
        get { return _data.icon; }
    }

    public string GetExplain
    {
        get { return _data.explain; }
    }

    public void Init(TemplateShop data, bool isNotKey)
    {
        _data = data;
        _isNotKey = isNotKey;
        icon.spriteName = data.icon;
        UpdateCount();
    }

    public MoneyType GetMoneyType()
    {
        // A direct cast, so a type outside MoneyType gives an unnamed enum value.
        return (MoneyType)_data.type;
    }

    public void Selected(bool isSelected)
    {
        selectForm.SetActive(isSelected);
    }

    public void UpdateCount()
    {
        // Reads PlayerPrefs under the item id, giving 0 if nothing was ever saved; not-key tabs
        // show a blank label. Call again after the count changes.
        lblCount.text = _isNotKey ? string.Empty : PlayerPrefs.GetInt(_data.itemId).ToString();
    }
}
