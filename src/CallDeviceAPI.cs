/// <summary>
/// Lazily created singleton that forwards payment requests and payment statistics to the iOS
/// connector, and initializes that connector once, when the instance is first made.
/// </summary>
public class CallDeviceAPI
{
    private static CallDeviceAPI _instance;

    public static CallDeviceAPI GetInstance()
    {
        if (_instance == null)
        {
            _instance = new CallDeviceAPI();
            SDKConectorIOS.IOSInit();
        }
        return _instance;
    }

    public void PayMoney(string payCode, string money, int buyCount)
    {
        SDKConectorIOS.IOSPay(payCode, money, buyCount);
    }

    public void PayStat(int money, int diamondAmount)
    {
        SDKConectorIOS.IOSPayStat(money, diamondAmount);
    }
}
