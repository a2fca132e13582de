/*
 * Attack item list view: sets the count label on the child named by the item id, and reveals the
 * VIP item.
 */
using UnityEngine;

public class UIAttackItemTable : MonoBehaviour
{
    public GameObject vipItem;

    public void SetItemCount(int itemId, int count)
    {
        Transform item = transform.Find(itemId.ToString());
        // A missing child is skipped; the child itself must carry the UILabel.
        if (item != null)
        {
            item.GetComponent<UILabel>().text = count.ToString();
        }
    }

    public void AddAttackItem()
    {
        vipItem.SetActive(true);
    }
}
