/*
 * Checks that ObjectShake moves the local position while it runs, stays within a 0.7 radius, and
 * then puts the position back exactly.
 */
using UnityEngine;
using Xunit;

public class ShakeTests
{
    [Fact]
    public void ShakeMovesTheTransformForItsTimeThenPutsItBack()
    {
        World.Reset();
        GameObject camera = new GameObject("Camera");
        camera.transform.localPosition = new Vector3(1, 2, 3);
        ObjectShake shake = camera.AddComponent<ObjectShake>();
        shake.Init(0.5f, 0.7f);
        World.Frames(2);
        // This second Init arrives while the first shake is still running. The asserts allow an
        // offset of at most 0.7 and require a full return after 9 frames in total.
        shake.Init(0.5f, 5f);
        World.Frames(4);
        Vector3 offset = camera.transform.localPosition - new Vector3(1, 2, 3);
        Assert.NotEqual(Vector3.zero, offset);
        Assert.True(offset.x * offset.x + offset.y * offset.y + offset.z * offset.z <= 0.7f * 0.7f + 0.0001f);
        World.Frames(3);
        Assert.Equal(new Vector3(1, 2, 3), camera.transform.localPosition);
    }
}
