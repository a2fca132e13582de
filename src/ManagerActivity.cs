/*
 * Runs the time-limited activity battle. It loads its background and sets the first game state on
 * Awake, rebuilds the battlefield on Restart, shows the result window after game over, and returns
 * to the level scene on request.
 */
using UnityEngine;
using Core.MVC;
using Core.Asset;

//限时活动管理类
public class ManagerActivity : BattleBase
{
    static ManagerActivity _instance;
    public static ManagerActivity Instance
    {
        get { return _instance; }
    }

    void Awake()
    {
        _instance = this;
        _instance.Init();
    }

    void Start()
    {
    }

    public override void Init()
    {
        base.Init();
        string strResBack = "BackGround/Prefab/BackGround2";
        GameObject obj = ToolSingleton<AssetPrefabFactory>.Instance.GetAsset(strResBack);
        obj.transform.parent = transform;
        ToolSingleton<ManagerGameState>.Instance.NextState = GameState.GS_Select_AttackItem;
    }

    public  override  void Restart()
    {
        base.Restart();
        ManagerController.Instance.ReleaseCTR(5);
        if (ToolSingleton<ManagerGameState>.Instance.GetState == GameState.GS_Game_Over)
        {
            // After a game over, a new map is picked at random from the '<'-separated mapId entry
            // for the current level and difficulty type. Random.Range with int bounds excludes the
            // maximum, so index stays inside mapids.
            string[] mapids = ActivityConfig.Instance().get(ToolSingleton<ManagerGameState>.Instance.LevelType, ToolSingleton<ManagerGameState>.Instance.DifficultType, "mapId").Split('<');
            int index = Random.Range(0, mapids.Length);
            ModelBattlefield.Instance.Init(mapids[index]);
        }
        else
        {
            // Any other state replays the current map.
            ModelBattlefield.Instance.Init(ModelBattlefield.Instance.CurMapID);
        }
        ManagerController.Instance.InitCTR(5);
        NotifyManager.RaiseEvent(EventTypes.ChangeSceneBegin, SceneNames.SceneActivity, ToolSingleton<ManagerGameState>.Instance.LevelType.ToString()+"|"+ToolSingleton<ManagerGameState>.Instance.DifficultType.ToString());
    }

    public override void GameOver()
    {
        base.GameOver();
        // ShowResult is invoked by name, so renaming it breaks this two-second delayed call.
        Invoke("ShowResult", 2f);
    }

    void ShowResult()
    {
        ManagerController.Instance.ReleaseCTR(1);
        UIManager.GetInstance().ShowWindow(WindowID.WindowID_ActivityResult, null);
    }

    public void ReturnUIActivity()
    {
        ModelBattlefield.Instance.DestroySelf();
        ManagerController.Instance.ReleaseCTR(5);
        ToolSingleton<AssetPrefabFactory>.Instance.Clean();
        NotifyManager.RaiseEvent(EventTypes.ChangeSceneBegin, SceneNames.SceneLevel, "Activity");
    }
}
