/*
 * Passes a string message to whatever handler is stored in onCallBack. The instance lives on the
 * object named "ManagerMain": Instance finds that object or creates it, then reuses its Msg
 * component or adds one.
 */
using UnityEngine;
using System;
public class Msg : MonoBehaviour
{
    private static Msg instance;
    public static Msg Instance
    {
        get
        {
            if (instance == null)
            {
                GameObject ground = GameObject.Find("ManagerMain");
                if (ground == null)
                {
                    ground = new GameObject("ManagerMain");
                }
                instance = ground.GetComponent<Msg>();
                if (instance == null)
                {
                    instance = ground.AddComponent<Msg>();
                }
            }
            return instance;
        }
    }

    public Action<string> onCallBack;       //回调方法

    /// <summary>
    /// Both log lines print when a handler is set, and the message is dropped when none is.
    /// </summary>
    public void OnPayBack(String mesg)
    {
        Debug.Log("----onCallBack----");
        if (onCallBack != null)
        {
            Debug.Log("----onCallBack no null----");
        }
        if (onCallBack != null)
            onCallBack(mesg);
    }
}
