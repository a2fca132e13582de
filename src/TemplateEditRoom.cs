/// <summary>
/// Data row for an editable room: prefab, grid width and height, build type and icon.
/// </summary>
public class TemplateEditRoom
{
    public string id;
    public string name;
    public string prefabName;
    public int gridsWidth;
    public int gridsHeight;
    public int buildType;
    public string icon;
}
