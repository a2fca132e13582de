// Stand-in for the NGUI interface library: the widgets the game's windows call. Nothing is drawn;
// a label keeps its text and a sprite its name, which the player program prints.
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text = string.Empty;
}

public class UISprite : MonoBehaviour
{
    public string spriteName;

    public void MakePixelPerfect()
    {
    }
}

public class UIButton : MonoBehaviour
{
    public bool isEnabled = true;
}

public class UIScrollView : MonoBehaviour
{
}

public class UIDragScrollView : MonoBehaviour
{
    public UIScrollView scrollView;
}

public class UIGrid : MonoBehaviour
{
    public float cellWidth = 200f;

    public void Reposition()
    {
        int index = 0;
        foreach (Transform child in transform)
        {
            if (child.gameObject.activeSelf)
            {
                child.localPosition = new Vector3(cellWidth * index++, 0, 0);
            }
        }
    }
}
