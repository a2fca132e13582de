/// <summary>
/// Data row for a defense building; ModelCoreDefense copies three of its fields.
/// </summary>
public class TemplateDefense
{
    public string id;
    public string name;
    public string prefabName;
    public int searchRadius;
    public int indicatorType;
    public int attackHeight;
}
