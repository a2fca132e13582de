/*
 * Base behaviour for a battle: Init opens the game window, GameOver queues the game-over state,
 * and Restart does nothing unless a subclass overrides it.
 */
using Core.MVC;
using UnityEngine;

public class BattleBase : MonoBehaviour
{
    public virtual void Init()
    {
        UIManager.GetInstance().ShowWindow(WindowID.WindowID_Game);
    }

    public virtual void Restart()
    {
    }

    public virtual void GameOver()
    {
        ToolSingleton<ManagerGameState>.Instance.NextState = GameState.GS_Game_Over;
    }
}
