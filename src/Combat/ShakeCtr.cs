/*
 * Disabled until StartPlay. A restart during a shake keeps the first origin and only pushes the
 * end later, and the camera is put back when the shake ends.
 */
using UnityEngine;

// 镜头震动
public class ShakeCtr : MonoBehaviour
{
    public float time = 0.3f;
    public float range = 0.1f;
    Vector3 origin;
    float end;
    float dir = 1;

    void Awake()
    {
        enabled = false;
    }

    public void StartPlay()
    {
        if (!enabled) {
            origin = transform.position;
        }
        end = Time.time + time;
        enabled = true;
    }

    void Update()
    {
        if (Time.time >= end) {
            transform.position = origin;
            enabled = false;
            return;
        }
        // Flips side every frame: with range 0.1 the offsets run -0.1, +0.1, -0.1 and so on.
        dir = -dir;
        transform.position = origin + new Vector3(dir * range, 0, 0);
    }
}
