/*
 * Enums that describe windows and their ids, plus the payload passed when a window is shown.
 */
namespace Core.MVC
{
    public enum UIWindowType
    {
        Normal,
        /// <summary>
        /// ReturnWindow never hides Fixed windows.
        /// </summary>
        Fixed,
        PopUp
    }

    public enum UIWindowShowMode
    {
        DoNothing
    }

    public enum UIWindowColliderMode
    {
        WithBg
    }

    /// <summary>
    /// Each name after WindowID_ must match a prefab in Resources/UI.
    /// </summary>
    public enum WindowID
    {
        WindowID_TopBar,
        WindowID_Shop,
        WindowID_MoneyExchange,
        WindowID_Strategy,
        WindowID_Unlock,
        WindowID_Result,
        WindowID_VipPanel,
        WindowID_Game,
        WindowID_FirstRecharge,
        WindowID_ActivityResult
    }

    public class ShowWindowData
    {
        /// <summary>
        /// Passed on as the data argument of the window's ShowWindow.
        /// </summary>
        public object data;
    }
}
