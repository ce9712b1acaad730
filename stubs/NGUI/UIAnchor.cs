// Stand-in for NGUI's UIAnchor: keeps a widget anchored; only its depth z.
using UnityEngine;

public class UIAnchor : MonoBehaviour
{
    public float z;
}
