/*
 * Game screen window that sets its own window id on awake and holds references to the attack item
 * views.
 */
using Core.MVC;

public class UIGame : UIBaseWindow
{
    public UIAttackItemTable _attackItemTable;
    public UIAttackItemSelect _attackItemSelect;

    public override void InitWindowOnAwake()
    {
        windowID = WindowID.WindowID_Game;
        base.InitWindowOnAwake();
    }
}
