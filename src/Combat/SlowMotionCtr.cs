/*
 * Changes the global Time.timeScale. PlayAndDelayDestruct schedules a reset to 1 through a
 * Coroutine, while SetEnable sets speed or 1 at once.
 */
using System.Collections;
using UnityEngine;

// 慢镜头：speed是Time.timeScale
public class SlowMotionCtr
{
    public static void PlayAndDelayDestruct(float speed, float delay)
    {
        Time.timeScale = speed;
        Coroutine.DispatchService(Stop(delay));
    }

    public static void SetEnable(bool enable, float speed)
    {
        Time.timeScale = enable ? speed : 1f;
    }

    static IEnumerator Stop(float delay)
    {
        // The wait runs on scaled game time: at speed 0.5, a delay of 1 takes 2 real seconds.
        yield return new WaitForMSeconds(delay * 1000);
        Time.timeScale = 1f;
    }
}
