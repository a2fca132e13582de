/// <summary>
/// Data row for a money exchange: an exchange count and up to three item ids with counts.
/// </summary>
public class TemplateMoney
{
    public string id;
    public int exchangeCount;
    public string itemId1;
    public string itemCount1;
    public string itemId2;
    public string itemCount2;
    public string itemId3;
    public string itemCount3;
}
