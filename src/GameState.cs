/// <summary>
/// Game states held by ManagerGameState; GS_None is the starting state.
/// </summary>
public enum GameState
{
    GS_None,
    GS_Select_AttackItem,
    GS_Game_Play,
    GS_Game_Over
}
