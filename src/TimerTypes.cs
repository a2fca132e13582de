/// <summary>
/// Timer option enums: TIME_TYPE has only REAL, and TIME_DESTORY offers DESTORY or ALWAY.
/// </summary>
public enum TIME_TYPE
{
    REAL = 0
}

public enum TIME_DESTORY
{
    DESTORY,
    ALWAY
}
