public enum EventTypes
{
    StaminaExchange,
    DiamondChange
}
