/*
 * Holds a fighter's hp and dead flag on the controller object. The static helpers reach it through
 * the fighter registry by rid and skip unknown rids. PlayDie zeroes hp and marks the bar dead,
 * while PlayCure only sets hp.
 */
using UnityEngine;

// 战斗者的血条
public class MapBloodAni : MonoBehaviour
{
    public int hp;
    public bool dead;

    public static void PlayCure(string rid, int hp)
    {
        MapBloodAni bar = Find(rid);
        if (bar != null) {
            bar.hp = hp;
        }
    }

    public static void PlayDie(string rid)
    {
        MapBloodAni bar = Find(rid);
        if (bar != null) {
            bar.hp = 0;
            bar.dead = true;
        }
    }

    static MapBloodAni Find(string rid)
    {
        FighterController fc = FighterController.Find(rid);
        return fc == null ? null : fc.GetComponent<MapBloodAni>();
    }
}
