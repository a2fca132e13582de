/*
 * Runs delayed coroutine callbacks identified by integer keys and driven from Update each frame.
 * Additions and removals wait in pending lists and are merged into the live dictionary only at the
 * start of update, so a callback that adds or removes timers never changes the dictionary while it
 * is being enumerated. When a timer's remaining time reaches zero, its callback is started as a
 * coroutine and the timer is queued for removal. Its key then goes to a free list for reuse.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Core.Managers;

//计时事件管理
public class ManagerTimer : ToolSingleton<ManagerTimer>
{
    public delegate IEnumerator OnTimeCallBack(object args);
    public class TimeCallBack
    {
        public TIME_DESTORY type;
        public TIME_TYPE timeType;
        public int Key;
        OnTimeCallBack callBack;
        object args;
        float length;
        float endTime;
        float beginTime;
        float _speed;
        public TimeCallBack()
        {
        }
        /// <summary>
        /// A speed of zero or less becomes 1. length is scaled by speed but endTime is not: l = 4
        /// with s = 2 gives length 2 and endTime beginTime + 4.
        /// </summary>
        public TimeCallBack(int k, float l, float s, OnTimeCallBack c, object a, TIME_TYPE tt, TIME_DESTORY t)
        {
            type = t;
            timeType = tt;
            Key = k;
            callBack = c;
            args = a;
            _speed = s;
            if (_speed <= 0)
                _speed = 1;
            length = l / _speed;
            beginTime = timeType == TIME_TYPE.REAL ? Time.realtimeSinceStartup : Time.time;
            endTime = beginTime + l;
        }
        public float speed
        {
            get { return _speed; }
            set
            {
                float bak = _speed;
                _speed = value;
                // Rescales the remaining time by the old-to-new speed ratio; with 6 s left, going
                // from speed 1 to 2 gives ratio 2, new remaining time 3, and moves endTime 3 s
                // earlier.
                float disSpeed = _speed / bak;
                float baklast = surplusTime;
                float distime = baklast / disSpeed;
                endTime += distime - baklast;
            }
        }
        public float lastTime
        {
            get
            {
                // Elapsed time since creation, measured on the clock chosen by timeType.
                return (timeType == TIME_TYPE.REAL ? Time.realtimeSinceStartup : Time.time) - beginTime;
            }
        }
        public float surplusTime
        {
            get
            {
                // Negative once the deadline has passed, which is what update tests for.
                return endTime - (timeType == TIME_TYPE.REAL ? Time.realtimeSinceStartup : Time.time);
            }
        }

        public float lastPercent
        {
            get { return lastTime / length; }
        }
        public float surplusPercent
        {
            get { return surplusTime / length; }
        }
        
        /// <summary>
        /// Returns true once the deadline is reached. An exception raised while starting the
        /// callback is logged and the timer still counts as finished, so it is reported done at
        /// most once.
        /// </summary>
        public bool update()
        {
            if (surplusTime <= 0)
            {
                try
                {
                    if (callBack != null)
                        CoroutineManager.StartCoroutine(callBack(args));
                }
                catch (System.Exception e)
                {
                    UnityEngine.Debug.LogError(string.Format("TimeCallBack : {0} \r\n{1}", e.StackTrace, e.Message));
                }
                return true;
            }

            return false;
        }
    }

    int _validKey;
    float _realTime;
    Dictionary<int, TimeCallBack> _timeCallBack = new Dictionary<int, TimeCallBack>();
    List<int> _freeTimeKey = new List<int>();
    List<TimeCallBack> _addCallBack = new List<TimeCallBack>();
    List<int> _delCallBack = new List<int>();
    public void update(float deltaTime, float fixedDeltaTime, float realDeltaTime)
    {
        //先增加后减少，防止在回掉是嵌套加入定时器
        for (int i = 0; i < _addCallBack.Count; i++)
        {
            _timeCallBack.Add(_addCallBack[i].Key, _addCallBack[i]);
        }
        // A removed key is added to the free list only if it was live, so the same key cannot be
        // freed twice.
        for (int i = 0; i < _delCallBack.Count; i++)
        {
            if (_timeCallBack.ContainsKey(_delCallBack[i]))
            {
                _timeCallBack.Remove(_delCallBack[i]);
                _freeTimeKey.Add(_delCallBack[i]);
            }
        }
        _addCallBack.Clear();
        _delCallBack.Clear();

        // Finished keys are collected first, because removing them during the foreach would
        // invalidate the enumeration.
        List<int> endEvent = new List<int>();
        foreach (KeyValuePair<int, TimeCallBack> kv in _timeCallBack)
        {
            int k = kv.Key;
            TimeCallBack call = kv.Value;
            if (call.update())
            {
                endEvent.Add(k);
            }
        }
        for (int i = 0; i < endEvent.Count; i++)
        {
            // removeTimeCallBack only queues each key, and the next update removes it before
            // scanning again, so a finished timer does not fire twice.
            removeTimeCallBack(endEvent[i]);
        }
    }
    int GetFreeKey()
    {
        int key = -1;
        if (_freeTimeKey.Count > 0)
        {
            key = _freeTimeKey[0];
            _freeTimeKey.RemoveAt(0);
        }
        if (key == -1)
        {
            key = _validKey++;
        }
        return key;
    }
    public int addTimeCallBack(float length, OnTimeCallBack callBack, object args)
    {
        // The key is returned at once, but removeTimeCallBack ignores it until the next update has
        // merged the timer into the live dictionary.
        int key = GetFreeKey();
        _addCallBack.Add(new TimeCallBack(key, length, 1f, callBack, args, TIME_TYPE.REAL, TIME_DESTORY.DESTORY));
        return key;
    }
    public int addAlwayTimeCallBack(float length, OnTimeCallBack callBack, object args)
    {
        int key = GetFreeKey();
        // Differs from addTimeCallBack only in the TIME_DESTORY value, which update does not read:
        // it is removed after firing like any other timer.
        _addCallBack.Add(new TimeCallBack(key, length, 1f, callBack, args, TIME_TYPE.REAL, TIME_DESTORY.ALWAY));
        return key;
    }
    public void removeTimeCallBack(int Key)
    {
        // Only live timers can be queued, so an unknown or still-pending key is ignored.
        if (_timeCallBack.ContainsKey(Key))
        {
            _delCallBack.Add(Key);
        }
    }
    #region 驱动
    void Update()
    {
        float deltaTime = Time.deltaTime;
        float fixedDeltaTime = Time.fixedDeltaTime;
        float realTime = Time.realtimeSinceStartup;
        // _realTime starts at 0, so the first frame's realDeltaTime is the whole time since
        // startup.
        float realDeltaTime = realTime - _realTime;
        _realTime = realTime;
        update(deltaTime, fixedDeltaTime, realDeltaTime);
    }
    #endregion
}
