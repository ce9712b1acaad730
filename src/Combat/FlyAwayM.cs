/*
 * Loads etc/fly_ani into a dictionary keyed by clip name on the first lookup, and answers from
 * that dictionary afterwards. Find returns a row of any kind, while GetAniInfo and IsFlyAwayAni
 * accept only kind 1. CheckPlay requires the fighter to be on the field and not already in a
 * FlyAwayCtr flight.
 */
using System.Collections.Generic;

public class FlyAwayM
{
    static Dictionary<string, FlyAwayAniInfo> infos;

    // 正在飞的不能再被击飞
    public static bool CheckPlay(Property ob)
    {
        return FlyAwayCtr.IsEnd(ob) && BattleField.FindFighterGameObject(ob.GetRid()) != null;
    }

    public static FlyAwayAniInfo GetAniInfo(string ani)
    {
        FlyAwayAniInfo info = Find(ani);
        return info != null && info.kind == 1 ? info : null;
    }

    public static bool IsFlyAwayAni(string ani)
    {
        return GetAniInfo(ani) != null;
    }

    internal static FlyAwayAniInfo Find(string ani)
    {
        if (infos == null) {
            infos = new Dictionary<string, FlyAwayAniInfo>();
            foreach (Row row in RowTable.Load("etc/fly_ani")) {
                // A later row with the same ani replaces the earlier one.
                infos[row.Query<string>("ani")] = new FlyAwayAniInfo() {
                    ani = row.Query<string>("ani"), kind = row.Query<int>("kind"), time = row.Query<float>("time"),
                    distance = row.Query<float>("distance"), height = row.Query<float>("height") };
            }
        }
        FlyAwayAniInfo info;
        // The null check matters because TryGetValue throws on a null key.
        return ani != null && infos.TryGetValue(ani, out info) ? info : null;
    }
}
