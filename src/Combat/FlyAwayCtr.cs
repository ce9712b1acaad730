/*
 * Knock-back flight: StartFly marks the rid as flying, plays the clip on the model and starts a
 * Coroutine that moves the fighter object each frame; IsEnd stays false until that routine clears
 * the rid. The model must carry AnimationPlay, and nothing happens for an unregistered object or
 * null info.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

// 击飞：战斗者沿抛物线往后飞出distance，没死的飞完回到原位
public class FlyAwayCtr
{
    static HashSet<string> flying = new HashSet<string>();

    public static bool IsEnd(Property ob)
    {
        return !flying.Contains(ob.GetRid());
    }

    public static void StartFly(Property ob, FlyAwayAniInfo info, bool die)
    {
        FighterController fc = FighterController.FindController(ob);
        if (fc == null || info == null) {
            return;
        }
        flying.Add(ob.GetRid());
        fc.modelObject.GetComponent<AnimationPlay>().Play(info.ani);
        Coroutine.DispatchService(Fly(ob.GetRid(), fc.transform, info, die));
    }

    static IEnumerator Fly(string rid, Transform t, FlyAwayAniInfo info, bool die)
    {
        Vector3 from = t.position;
        // The fighter flies away from the center: one at negative x moves further negative.
        float dir = from.x < 0 ? -1 : 1;
        float start = Time.time;
        float k;
        while (t != null && (k = (Time.time - start) / info.time) < 1) {
            // x grows linearly; y is 4k(1-k) times height, so with height 2 it is 1.5 at k 0.25
            // and 2 at k 0.5.
            t.position = from + new Vector3(dir * info.distance * k, info.height * 4 * k * (1 - k), 0);
            yield return null;
        }
        if (t != null) {
            t.position = die ? from + new Vector3(dir * info.distance, 0, 0) : from;
        }
        // This line is reached even when the transform was destroyed, so IsEnd does not stay
        // false.
        flying.Remove(rid);
    }
}
