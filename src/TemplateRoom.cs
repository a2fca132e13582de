/// <summary>
/// Data row naming a room and its prefab.
/// </summary>
public class TemplateRoom
{
    public string id;
    public string name;
    public string prefabName;
}
