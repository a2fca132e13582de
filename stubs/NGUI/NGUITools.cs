// Stand-in for the NGUI interface library: NGUITools and UIEventListener. A click is NGUI's OnClick
// message, sent to the clicked object as NGUI's camera sends it.
using UnityEngine;

public static class NGUITools
{
    private static AudioSource _source;

    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        // Unlike NGUI's AddChild, this one does not give the new child its parent's layer.
        GameObject go = (GameObject)Object.Instantiate(prefab);
        go.name = prefab.name;
        go.transform.parent = parent.transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        return go;
    }

    public static void SetActive(GameObject go, bool value)
    {
        go.SetActive(value);
    }

    public static AudioSource PlaySound(AudioClip clip)
    {
        if (!_source)
        {
            _source = new GameObject("UI Sound").AddComponent<AudioSource>();
        }
        _source.clip = clip;
        _source.Play();
        return _source;
    }
}

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);

    public VoidDelegate onClick;

    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        if (listener == null)
        {
            listener = go.AddComponent<UIEventListener>();
        }
        return listener;
    }

    void OnClick()
    {
        if (onClick != null)
        {
            onClick(gameObject);
        }
    }
}
