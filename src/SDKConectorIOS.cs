/*
 * Forwards init, payment, virtual-currency, more-games and payment-statistics calls unchanged to
 * native functions bound with "__Internal". That binding resolves only against code linked into an
 * iOS player build, so calling these wrappers on other platforms or in the editor fails when the
 * entry point is not found.
 */
using UnityEngine;
using System.Runtime.InteropServices;

public class SDKConectorIOS : MonoBehaviour
{
    [DllImport("__Internal")]
    private static extern void Init();

    [DllImport("__Internal")]
    private static extern void Pay(string payCode, string money, int buyCount);

    [DllImport("__Internal")]
    private static extern void VirtualCoin(string itemName, int itemAmount, int itemTotalPrice);

    [DllImport("__Internal")]
    private static extern void MoreGame();

    [DllImport("__Internal")]
    private static extern void PayStat (int money , int diamondAmount);

    public static void IOSInit()
    {
        Init();
    }

    public static void IOSPay(string payCode, string money, int buyCount)
    {
        Pay(payCode, money, buyCount);
    }

    public static void IOSPayStat(int money, int diamondAmount)
    {
         PayStat(money , diamondAmount);
    }
    public static void IOSVirtualCoin(string itemName, int itemAmount, int itemTotalPrice)
    {
        VirtualCoin(itemName, itemAmount,itemTotalPrice);
    }

    public static void IOSMoreGame()
    {
        MoreGame();
    }
}
