/// <summary>
/// Plain data row for an effect: level, range, cooldown and interval timing, count, and several
/// fields kept as strings.
/// </summary>
public class EffectProp
{
    public int groupId;
    public string name;
    public int level;
    public string icon;
    public string prefab;
    public string description;
    public int range;
    public float cdTime;
    public float intervalTime;
    public int count;
    public string param;
    public string upgradeNeed;
    public string buyCount;
}
