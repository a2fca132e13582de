/// <summary>
/// Data row for an achievement: id, type, description, target and rewards text.
/// </summary>
public class TemplateAchievement
{
    public int AchvID;
    public int Type;
    public string Discribe;
    public string AchvTarget;
    public string Rewards;
}
