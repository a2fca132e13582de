/// <summary>
/// Scene name constants for the activity and level scenes.
/// </summary>
public class SceneNames
{
    public const string SceneActivity = "SceneActivity";
    public const string SceneLevel = "SceneLevel";
}
