/*
 * Holds the static rid-to-controller registry that FighterController.Find reads, and builds
 * fighters into it. AddFighter registers the new controller before calling CombatUtil.ChangeModel,
 * because ChangeModel finds the controller through that registry and would do nothing otherwise.
 * FindFighterGameObject returns the model object, not the controller object, so callers that need
 * blood_pos go through its parent.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 战场：按rid记下场上的战斗者。每个战斗者是一个FighterController物体（DodgeCtr、HighlightCtr、
/// MapBloodAni，子物体"shouc"和"blood_pos"），模型挂在它下面。
/// </summary>
public class BattleField
{
    /// <summary>
    /// A repeated rid overwrites the earlier entry; Init empties the registry.
    /// </summary>
    internal static Dictionary<string, FighterController> fighters = new Dictionary<string, FighterController>();

    public static void Init()
    {
        fighters.Clear();
    }

    public static GameObject FindFighterGameObject(string rid)
    {
        FighterController fc = FighterController.Find(rid);
        return fc == null ? null : fc.modelObject;
    }

    // 把战斗者摆到战场的pos上，模型取它的"model"
    public static FighterController AddFighter(Property ob, Vector3 pos)
    {
        // The cameras are built only when the first fighter is added to a scene with no
        // CombatCamera; the close-up camera starts disabled.
        if (GameObject.Find("CombatCamera") == null) {
            NewCamera("CombatCamera", true);
            NewCamera("CloseUpCamera", false);
        }
        GameObject go = new GameObject("fighter_" + ob.GetRid());
        go.transform.position = pos;
        FighterController fc = go.AddComponent<FighterController>();
        go.AddComponent<DodgeCtr>();
        go.AddComponent<HighlightCtr>();
        go.AddComponent<MapBloodAni>().hp = ob.QueryAttrib("hp");
        NewChild(go, "shouc", new Vector3(0, 1f, 0));
        NewChild(go, "blood_pos", new Vector3(0, 2f, 0));
        fighters[ob.GetRid()] = fc;
        int model = ob.Query<int>("model");
        CombatUtil.ChangeModel(ob, ModelPreLoader.GetModel(model), 0, model);
        return fc;
    }

    static void NewChild(GameObject parent, string name, Vector3 offset)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent.transform;
        // Position is set in world space after parenting, so the offset counts from the parent's
        // world position: a parent at (2,0,0) puts shouc at (2,1,0).
        go.transform.position = parent.transform.position + offset;
    }

    static void NewCamera(string name, bool enabled)
    {
        GameObject go = new GameObject(name);
        go.AddComponent<Camera>().enabled = enabled;
        go.AddComponent<ShakeCtr>();
    }
}
