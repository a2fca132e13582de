/// <summary>
/// Currency kinds; ShopTab casts shop type 0 to money and 1 to diamond.
/// </summary>
public enum MoneyType
{
    MT_Money,
    MT_Diamond
}
