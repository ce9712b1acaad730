/*
 * Disabled until StartPlay; while enabled, Update switches it off once game time reaches the end.
 */
using UnityEngine;

// 受击高亮，亮len秒
public class HighlightCtr : MonoBehaviour
{
    float end;

    void Awake()
    {
        enabled = false;
    }

    public void StartPlay(float len)
    {
        // A new call replaces the end time instead of adding to it.
        end = Time.time + len;
        enabled = true;
    }

    void Update()
    {
        if (Time.time >= end) {
            enabled = false;
        }
    }
}
