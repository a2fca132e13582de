/// <summary>
/// Data row for a room building: wall, ceiling and core life with their materials, defense, attack
/// interval, bullet and gold drop.
/// </summary>
public class RoomDatas
{
    public int groupId;
    public int buildId;
    public int leftLife;
    public int rightLife;
    public string wallMaterial;
    public int ceilingLife;
    public string ceilingMaterial;
    public int coreLife;
    public string coreMaterial;
    public int defense;
    public float attackInterval;
    public int bulletId;
    public int dropGold;
}
