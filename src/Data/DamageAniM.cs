/*
 * Answers lookups on the damage and death animation tables, both loaded lazily by Load on the
 * first call. GetAniByHp picks an hp band for an animation id. GetAniId maps a model and an
 * animation name to an id, falling back to generic rows. GetDieAniInfo finds the death row for a
 * model and a key.
 */
using System.Collections.Generic;

// 受创动作表etc/damage_ani：id、model（0通用）、damage_ani、hp（血量百分比上限）、damage、die、damage_slowmotion；
// 死亡表etc/damage_die：model、key、switch_model、switch_texture、replace、animation
public class DamageAniM
{
    static List<Row> anis;
    static List<Row> dies;

    // 血量占比hp/maxHp落在哪一行：hp列不小于占比的行里最小的那个
    public static IRow GetAniByHp(int aniId, int hp, int maxHp)
    {
        Load();
        // The percentage truncates: hp 45 of maxHp 200 gives 22, so with rows at hp 30 and 60 the
        // 30 row is chosen. A zero maxHp gives share 0.
        int share = maxHp > 0 ? hp * 100 / maxHp : 0;
        IRow best = null;
        foreach (Row row in anis) {
            if (row.Query<int>("id") == aniId && row.Query<int>("hp") >= share
                && (best == null || row.Query<int>("hp") < best.Query<int>("hp"))) {
                best = row;
            }
        }
        return best;
    }

    // 先找模型自己的，没有就用通用的；都没有是0
    public static int GetAniId(int model, string damageAni)
    {
        Load();
        // Model 0 is tried only after the given model, so a model-specific row wins even when a
        // generic row comes earlier in the table.
        foreach (int m in new int[] { model, 0 }) {
            foreach (Row row in anis) {
                if (row.Query<int>("model") == m && row.Query<string>("damage_ani") == damageAni) {
                    return row.Query<int>("id");
                }
            }
        }
        return 0;
    }

    public static IRow GetDieAniInfo(int model, string key)
    {
        Load();
        foreach (Row row in dies) {
            if (row.Query<int>("model") == model && row.Query<string>("key") == key) {
                return row;
            }
        }
        // Death rows have no generic fallback, so a model with no exact match gets null.
        return null;
    }

    static void Load()
    {
        // Both lists are loaded together, so testing anis alone also guards dies.
        if (anis == null) {
            anis = RowTable.Load("etc/damage_ani");
            dies = RowTable.Load("etc/damage_die");
        }
    }
}
