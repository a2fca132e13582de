/*
 * After World.Start, the Msg singleton lives on the ManagerMain object, and OnPayBack passes its
 * message string to onCallBack once one is set. A call made before any callback is set must not
 * throw.
 */
using UnityEngine;
using Xunit;

public class MsgTests
{
    [Fact]
    public void PayBackReachesTheCallbackOnTheManagerMainObject()
    {
        World.Reset();
        World.Start();
        Assert.Same(GameObject.Find("ManagerMain"), Msg.Instance.gameObject);
        Assert.NotNull(GameObject.Find("ManagerMain").GetComponent<ManagerMain>());
        string received = null;
        Msg.Instance.OnPayBack("ignored without a callback");
        Msg.Instance.onCallBack = mesg => received = mesg;
        Msg.Instance.OnPayBack("0");
        Assert.Equal("0", received);
    }
}
