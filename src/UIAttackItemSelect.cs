/*
 * Shows the VIP lock unless PlayerPrefs holds a nonzero VIP value.
 */
using UnityEngine;

public class UIAttackItemSelect : MonoBehaviour
{
    public GameObject vipLock;

    public void UpdateVip()
    {
        vipLock.SetActive(PlayerPrefs.GetInt("VIP", 0) == 0);
    }
}
