/// <summary>
/// Static flag, true by default, read through IsGeneral.
/// </summary>
public class UILevelWindow
{
    public static bool isGeneral = true;

    public static bool IsGeneral()
    {
        return isGeneral;
    }
}
