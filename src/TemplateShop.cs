/// <summary>
/// Data row for a shop item, read by ShopTab.
/// </summary>
public class TemplateShop
{
    public string itemId;
    public string explain;
    public string icon;
    public int type;
    public string count;
}
