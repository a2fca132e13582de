/// <summary>
/// Copies a defense template's search radius, indicator type and attack height into a runtime
/// model.
/// </summary>
public class ModelCoreDefense
{
    public int searchRadius;
    public int indicatorType;
    public int attackHeight;

    public ModelCoreDefense(TemplateDefense template)
    {
        searchRadius = template.searchRadius;
        indicatorType = template.indicatorType;
        attackHeight = template.attackHeight;
    }
}
