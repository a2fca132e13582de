/* Stand-in for the iOS native SDK that the iOS player links in under "__Internal" (billing, pay
   statistics, virtual coin statistics, more games). A device and billing stand-in: it prints each
   call and never reports a payment as made; the game only hears of a payment through its own
   Msg.OnPayBack, which here is called by a test alone. */
#include <stdio.h>

void Init(void)
{
    printf("SDK Init\n");
    fflush(stdout);
}

void Pay(const char *payCode, const char *money, int buyCount)
{
    printf("SDK Pay %s %s %d: not paid\n", payCode, money, buyCount);
    fflush(stdout);
}

void PayStat(int money, int diamondAmount)
{
    printf("SDK PayStat %d %d\n", money, diamondAmount);
    fflush(stdout);
}

void VirtualCoin(const char *itemName, int itemAmount, int itemTotalPrice)
{
    printf("SDK VirtualCoin %s %d %d\n", itemName, itemAmount, itemTotalPrice);
    fflush(stdout);
}

void MoreGame(void)
{
    printf("SDK MoreGame\n");
    fflush(stdout);
}
