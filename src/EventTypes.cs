/// <summary>
/// Event kinds that NotifyManager listeners subscribe to and RaiseEvent dispatches.
/// </summary>
public enum EventTypes
{
    StaminaExchange,
    DiamondChange,
    ChangeSceneBegin
}
