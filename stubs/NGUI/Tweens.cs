// Stand-in for the NGUI interface library: tweens and their finish callbacks. A tween runs over its
// duration in Update once played, and then runs onFinished.
using System.Collections.Generic;
using UnityEngine;

public class EventDelegate
{
    public delegate void Callback();

    private Callback _callback;

    public EventDelegate(Callback callback)
    {
        _callback = callback;
    }

    public static void Set(List<EventDelegate> list, Callback callback)
    {
        list.Clear();
        list.Add(new EventDelegate(callback));
    }

    internal static void Execute(List<EventDelegate> list)
    {
        foreach (EventDelegate d in list.ToArray())
        {
            d._callback();
        }
    }
}

public abstract class UITweener : MonoBehaviour
{
    public float duration = 1f;
    public List<EventDelegate> onFinished = new List<EventDelegate>();
    private float _factor;
    private int _direction;

    public void PlayForward()
    {
        _direction = 1;
    }

    public void PlayReverse()
    {
        _direction = -1;
    }

    public void ResetToBeginning()
    {
        _factor = _direction < 0 ? 1 : 0;
        Sample(_factor);
    }

    void Update()
    {
        if (_direction == 0)
        {
            return;
        }
        // Progress here is always linear, whereas NGUI's tweener also shapes it with its animation
        // curve and can loop or ping-pong; this stub can do neither.
        _factor += _direction * Time.deltaTime / duration;
        bool finished = _factor <= 0 || _factor >= 1;
        _factor = _factor < 0 ? 0 : _factor > 1 ? 1 : _factor;
        Sample(_factor);
        if (finished)
        {
            _direction = 0;
            EventDelegate.Execute(onFinished);
        }
    }

    protected abstract void Sample(float factor);
}

public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;

    protected override void Sample(float factor)
    {
        transform.localPosition = from + (to - from) * factor;
    }
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one;
    public Vector3 to = Vector3.one;

    protected override void Sample(float factor)
    {
        transform.localScale = from + (to - from) * factor;
    }
}
