// Stand-in for NGUI's UIFont: a font component whose dynamic font is set from a prefab (dynamicFont=<path of a .ttf>).
using UnityEngine;

public class UIFont : MonoBehaviour
{
    public Font dynamicFont;
}
