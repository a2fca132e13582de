/*
 * Checks ManagerTimer. A callback added with a length and args runs once, as a coroutine, after
 * that length. Removing it by the key it returned stops it. _fired is an instance field and xUnit
 * builds a new instance per test, so each test starts with an empty list.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class TimerTests
{
    private List<object> _fired = new List<object>();

    private IEnumerator Record(object args)
    {
        _fired.Add(args);
        yield break;
    }

    [Fact]
    public void CallbackStartsWithItsArgsOnceItsLengthHasPassed()
    {
        World.Reset();
        ManagerTimer timer = ToolSingleton<ManagerTimer>.Instance;
        timer.addTimeCallBack(1f, Record, "args");
        // Nine frames fall short of the 1 second length, and three more pass it. Ten further
        // frames show that the callback never runs again.
        World.Frames(9);
        Assert.Empty(_fired);
        World.Frames(3);
        Assert.Equal(new object[] { "args" }, _fired);
        World.Frames(10);
        Assert.Single(_fired);
    }

    [Fact]
    public void RemovedCallbackNeverRunsAndFreedKeysAreReused()
    {
        World.Reset();
        ManagerTimer timer = ToolSingleton<ManagerTimer>.Instance;
        int first = timer.addTimeCallBack(1f, Record, 1);
        int second = timer.addTimeCallBack(0.1f, Record, 2);
        Assert.NotEqual(first, second);
        World.Frames(1);
        // first is removed before its time, while second fires within the 20 frames.
        timer.removeTimeCallBack(first);
        World.Frames(20);
        Assert.Equal(new object[] { 2 }, _fired);
        // Freed keys are handed out again, the most recently freed first. second was freed by
        // firing after first was removed, so it comes back before first, and then the new key 2
        // follows.
        Assert.Equal(second, timer.addTimeCallBack(1f, Record, 3));
        Assert.Equal(first, timer.addTimeCallBack(1f, Record, 4));
        Assert.Equal(2, timer.addTimeCallBack(1f, Record, 5));
    }
}
