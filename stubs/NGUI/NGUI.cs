// Small replacement for the NGUI widgets the scripts use: a sprite's name, a label's text, a button's
// normal sprite, and NGUITools.SetActive. Nothing is drawn.
using UnityEngine;

public class UISprite : MonoBehaviour
{
    public string spriteName;
}

public class UILabel : MonoBehaviour
{
    public string text = string.Empty;
}

public class UIButton : MonoBehaviour
{
    public string normalSprite;
}

public static class NGUITools
{
    public static void SetActive(GameObject go, bool state) => go.SetActive(state);
}
