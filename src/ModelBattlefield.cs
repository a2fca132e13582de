/// <summary>
/// Lazy singleton holding the map id of the current battle.
/// </summary>
public class ModelBattlefield
{
    private static ModelBattlefield _instance;
    public string CurMapID;

    public static ModelBattlefield Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new ModelBattlefield();
            }
            return _instance;
        }
    }

    public void Init(string mapId)
    {
        CurMapID = mapId;
    }

    public void DestroySelf()
    {
        // After this, the next Instance access builds a fresh model with no map id.
        _instance = null;
    }
}
