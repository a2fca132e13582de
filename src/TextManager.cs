/*
 * Hides the assigned text object when hide is called.
 */
using UnityEngine;

public class TextManager : MonoBehaviour
{
    public GameObject text;

    public void hide()
    {
        text.SetActive(false);
    }
}
