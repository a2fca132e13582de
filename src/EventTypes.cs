public enum EventTypes
{
    StaminaExchange
}
