/*
 * Disabled until StartPlay, so Update runs only during a dodge and switches itself off when the
 * dodge ends; IsEnd reads that state.
 */
using UnityEngine;

// 没有闪避动作的模型用的闪避：往后退一下再回来
public class DodgeCtr : MonoBehaviour
{
    public float time = 0.4f;
    public float distance = 0.6f;
    Vector3 origin;
    float start;

    public bool IsEnd { get { return !enabled; } }

    void Awake()
    {
        enabled = false;
    }

    public void StartPlay()
    {
        // A restart in the middle of a dodge keeps the first origin, so the fighter does not
        // drift.
        if (!enabled) {
            origin = transform.position;
        }
        start = Time.time;
        enabled = true;
    }

    void Update()
    {
        float k = (Time.time - start) / time;
        if (k >= 1) {
            transform.position = origin;
            enabled = false;
            return;
        }
        // Triangular profile that peaks at distance halfway: with time 0.4 and distance 0.6, 0.1 s
        // in gives k 0.25 and back 0.3.
        float back = distance * 2 * (k < 0.5f ? k : 1 - k);
        // Fighters left of x 0 move further left, and the others move further right.
        transform.position = origin + new Vector3(origin.x < 0 ? -back : back, 0, 0);
    }
}
