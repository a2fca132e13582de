/// <summary>
/// Data row for a bullet: prefab, speed, damage and two generic parameters.
/// </summary>
public class TemplateBullet
{
    public string id;
    public string prefab;
    public float speed;
    public int damage;
    public int param1;
    public float param2;
}
