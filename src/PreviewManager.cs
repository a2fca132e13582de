/*
 * Sets itself as the static instance on Awake. On Start it hides the TextManager on its own
 * object, sends "MoveToNear" to the main camera and requests the GS_Game_Play state. Next_Step
 * stores a requested step and Cur_Step reports m_step; Update and ReadFinish are empty.
 */
using UnityEngine;
using Core.Managers;

public class PreviewManager : MonoBehaviour
{
    public enum STEP
    {
        NONE = -1,
        /* 0 */
        NEXT,               //向下继续
        /* 1 */
        WAIT_INPUT,         //等待点击
        /* 2 */
        START,              //进攻
        /* 3 */
        WAIT_EVENT,         //等待脚本事件
        /* 4 */
        FLEE,               //小偷逃跑
        /* 5 */
        NUM
    };
    enum STEP_STATE
    {
        WAIT_INPUT, 		//等待输入
        AUTO_NEXT,			//自动前进
        WAIT_EVENT,			//等待脚本给予事件
        STATE_FLEE,			//小偷逃跑
        CAMERA_MOVE_RIGHT,  //镜头特写
        CAMERA_MOVE_FARTHEST,//镜头远离	
        CAMERA_MOVE_LEFT,	//镜头特写
    };
    static PreviewManager _instance;
    STEP m_step = STEP.NONE;
    STEP m_nextStep = STEP.NONE;
    float _lastChangeTime = 0;
    int step = 1;
    float _interval =  2.5f;
    public static PreviewManager GetInstance()
    {
        // Returns null until some instance's Awake has run, and the last one to wake replaces any
        // earlier one.
        return _instance;
    }
    void Awake()
    {
        _instance = this;
    }
    void Start()
    {
        GetComponent<TextManager>().hide();
        // SendMessage requires the main camera to have a receiver for "MoveToNear", and
        // Camera.main must not be null here.
        Camera.main.SendMessage("MoveToNear");
        step = 1;

        ToolSingleton<ManagerGameState>.Instance.NextState = GameState.GS_Game_Play;
        

    }
    private void ReadFinish()
    {
        
    }
    public STEP Next_Step
    {
        set { m_nextStep = value; }
    }

    public STEP Cur_Step
    {
        get { return m_step; }
    }
    void Update()
    {
        
        
        
    }
}
