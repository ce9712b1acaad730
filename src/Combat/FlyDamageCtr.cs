/*
 * Wind-blown hit on a model object: Play looks up the clip's fly parameters, plays the clip, marks
 * the object flying and starts a Coroutine that lifts and lowers it in place; IsEnd is false until
 * that routine ends. Unlike FlyAwayCtr, state is keyed by the GameObject and there is no sideways
 * motion.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

// 风吹受创：模型被吹起height再落下，死了的落地后播死亡动作
public class FlyDamageCtr
{
    static HashSet<GameObject> flying = new HashSet<GameObject>();

    public static bool IsEnd(GameObject fo)
    {
        return !flying.Contains(fo);
    }

    public static void Play(GameObject fo, string ani, bool die)
    {
        FlyAwayAniInfo info = FlyAwayM.Find(ani);
        AnimationPlay ap = fo.GetComponent<AnimationPlay>();
        ap.Play(ani);
        flying.Add(fo);
        Coroutine.DispatchService(Fly(fo, ap, info, die));
    }

    static IEnumerator Fly(GameObject fo, AnimationPlay ap, FlyAwayAniInfo info, bool die)
    {
        Vector3 from = fo.transform.position;
        float start = Time.time;
        float k;
        while (fo != null && (k = (Time.time - start) / info.time) < 1) {
            fo.transform.position = from + new Vector3(0, info.height * 4 * k * (1 - k), 0);
            yield return null;
        }
        if (fo != null) {
            // The object lands exactly at its start height before any death clip plays.
            fo.transform.position = from;
            if (die) {
                ap.Play("die");
            }
        }
        // This line is reached even when the object was destroyed, so IsEnd does not stay false.
        flying.Remove(fo);
    }
}
