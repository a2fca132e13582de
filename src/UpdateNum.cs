/*
 * Writes a count into the UILabel on the same GameObject; Init only sets the first value.
 */
using UnityEngine;

public class UpdateNum : MonoBehaviour
{
    public void Init(int count)
    {
        SetCount(count);
    }

    public void SetCount(int count)
    {
        GetComponent<UILabel>().text = count.ToString();
    }
}
