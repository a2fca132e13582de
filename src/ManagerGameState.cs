/// <summary>
/// Singleton holding the current game state, plus level and difficulty values; the state changes
/// only in Update, from a queued next state.
/// </summary>
public class ManagerGameState : ToolSingleton<ManagerGameState>
{
    private GameState _state = GameState.GS_None;
    private GameState? _nextState;
    public int LevelType;
    public int DifficultType;

    public GameState NextState
    {
        set { _nextState = value; }
    }

    public GameState GetState
    {
        get { return _state; }
    }

    void Update()
    {
        // A state set through NextState applies on the next Update; until then GetState returns
        // the old one, and of two sets in between only the last counts.
        if (_nextState.HasValue)
        {
            _state = _nextState.Value;
            _nextState = null;
        }
    }
}
