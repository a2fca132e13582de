/*
 * Builds a main camera with CameraMove and a Preview object with TextManager and PreviewManager,
 * then steps frames through the preview start. The state stays GS_None until a frame runs. The
 * first frame hides the text and puts the camera at nearView, and only the second frame switches
 * the state to GS_Game_Play.
 */
using UnityEngine;
using Xunit;

public class PreviewTests
{
    [Fact]
    public void PreviewStartHidesTheTextMovesTheCameraNearAndStartsPlay()
    {
        World.Reset();
        GameObject cameraObj = new GameObject("Main Camera");
        cameraObj.tag = "MainCamera";
        cameraObj.AddComponent<Camera>();
        CameraMove move = cameraObj.AddComponent<CameraMove>();
        move.nearView = new GameObject("Near").transform;
        move.nearView.position = new Vector3(3, 4, -5);
        GameObject text = new GameObject("Text");
        GameObject preview = new GameObject("Preview");
        // Preview stays inactive while text is assigned, so its components already have the text
        // object when they activate.
        preview.SetActive(false);
        preview.AddComponent<TextManager>().text = text;
        preview.AddComponent<PreviewManager>();
        preview.SetActive(true);
        Assert.Equal(GameState.GS_None, ToolSingleton<ManagerGameState>.Instance.GetState);
        World.Frames(1);
        Assert.False(text.activeSelf);
        Assert.Equal(new Vector3(3, 4, -5), cameraObj.transform.position);
        World.Frames(1);
        Assert.Equal(GameState.GS_Game_Play, ToolSingleton<ManagerGameState>.Instance.GetState);
    }
}
