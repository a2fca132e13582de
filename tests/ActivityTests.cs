using System.Collections.Generic;
using Core.MVC;
using UnityEngine;
using Xunit;

public class ActivityTests
{
    /// <summary>
    /// World.Reset comes first in every test, and the one frame lets the activity's start-up run
    /// before the test acts on it.
    /// </summary>
    private static ManagerActivity StartActivity()
    {
        World.Reset();
        ManagerActivity activity = new GameObject("Activity").AddComponent<ManagerActivity>();
        World.Frames(1);
        return activity;
    }

    /// <summary>
    /// Returns a list that gains one args array each time ChangeSceneBegin is raised; only events
    /// raised after this call are recorded, so start-up scene changes are not counted.
    /// </summary>
    private static List<object[]> SceneChanges()
    {
        List<object[]> raised = new List<object[]>();
        NotifyManager.AddListener(EventTypes.ChangeSceneBegin, args => raised.Add(args));
        return raised;
    }

    [Fact]
    public void ActivityStartAttachesItsBackgroundAndOpensTheGame()
    {
        ManagerActivity activity = StartActivity();
        Assert.Same(activity, ManagerActivity.Instance);
        // The first child is a copy made by Instantiate, which appends "(Clone)" to the source
        // name.
        Assert.Equal("BackGround2(Clone)", activity.transform.GetChild(0).name);
        Assert.NotNull(World.Window<UIGame>(WindowID.WindowID_Game));
        Assert.Equal(GameState.GS_Select_AttackItem, ToolSingleton<ManagerGameState>.Instance.GetState);
    }

    [Fact]
    public void GameOverShowsTheResultTwoSecondsLater()
    {
        ManagerActivity activity = StartActivity();
        // Controller 1 is made active here so the test can watch GameOver release it.
        ManagerController.Instance.InitCTR(1);
        activity.GameOver();
        // At 19 frames the state is already over but controller 1 and the result window are still
        // there; by 21 frames both have changed, so the delay ends between those counts.
        World.Frames(19);
        Assert.Equal(GameState.GS_Game_Over, ToolSingleton<ManagerGameState>.Instance.GetState);
        Assert.Contains(1, ManagerController.Instance.activeControllers);
        Assert.Null(World.Window<UIBaseWindow>(WindowID.WindowID_ActivityResult));
        World.Frames(2);
        Assert.DoesNotContain(1, ManagerController.Instance.activeControllers);
        Assert.NotNull(World.Window<UIBaseWindow>(WindowID.WindowID_ActivityResult));
    }

    [Fact]
    public void RestartPicksANewMapOnlyAfterAGameOver()
    {
        ManagerActivity activity = StartActivity();
        List<object[]> raised = SceneChanges();
        ToolSingleton<ManagerGameState>.Instance.LevelType = 71000;
        ToolSingleton<ManagerGameState>.Instance.DifficultType = 2;
        ModelBattlefield.Instance.Init("5001");
        // Before any GameOver, Restart keeps map "5001", activates controller 5 and raises a scene
        // change whose second argument is LevelType and DifficultType joined by "|", here
        // "71000|2".
        activity.Restart();
        Assert.Equal("5001", ModelBattlefield.Instance.CurMapID);
        Assert.Contains(5, ManagerController.Instance.activeControllers);
        Assert.Equal(new object[] { "SceneActivity", "71000|2" }, raised[0]);
        activity.GameOver();
        World.Frames(1);
        // Controller 5 is released by hand so the next Restart can be seen to activate it again.
        ManagerController.Instance.ReleaseCTR(5);
        activity.Restart();
        // After a GameOver the map is one of the '<'-separated mapId entries for level 71000 at
        // difficulty 2.
        Assert.Contains(ModelBattlefield.Instance.CurMapID, ActivityConfig.Instance().get(71000, 2, "mapId").Split('<'));
        Assert.StartsWith("61", ModelBattlefield.Instance.CurMapID);
        Assert.Contains(5, ManagerController.Instance.activeControllers);
        Assert.Equal(2, raised.Count);
    }

    [Fact]
    public void ReturnDestroysTheBattlefieldAndWhatTheFactoryMade()
    {
        ManagerActivity activity = StartActivity();
        List<object[]> raised = SceneChanges();
        // The background is taken before ReturnUIActivity, since afterwards it is destroyed.
        GameObject background = activity.transform.GetChild(0).gameObject;
        ModelBattlefield battlefield = ModelBattlefield.Instance;
        ManagerController.Instance.InitCTR(5);
        activity.ReturnUIActivity();
        Assert.NotSame(battlefield, ModelBattlefield.Instance);
        Assert.DoesNotContain(5, ManagerController.Instance.activeControllers);
        // Uses == rather than Assert.Null, because only the stub's overloaded == treats a
        // destroyed Object as null, while Assert.Null checks the plain reference.
        Assert.True(background == null);
        Assert.Equal(new object[] { "SceneLevel", "Activity" }, Assert.Single(raised));
    }
}
