/*
 * Groups etc/effect rows by id. Init must run before any lookup, and a second call reloads from
 * scratch. GetEffect returns the first row loaded for an id and GetEffectInfo returns all of them;
 * both return null for an unknown id.
 */
using System.Collections.Generic;

// 特效表etc/effect：id、name、damage_ani、deadly_ani、xuetong（血统编号，0没有）；一个id可有多行
public class EffectM
{
    static Dictionary<int, List<IRow>> effects = new Dictionary<int, List<IRow>>();

    public static IRow GetEffect(int effectId)
    {
        List<IRow> rows = GetEffectInfo(effectId);
        return rows == null ? null : rows[0];
    }

    public static List<IRow> GetEffectInfo(int effectId)
    {
        List<IRow> rows;
        return effects.TryGetValue(effectId, out rows) ? rows : null;
    }

    public static void Init()
    {
        effects.Clear();
        foreach (Row row in RowTable.Load("etc/effect")) {
            int id = row.Query<int>("id");
            if (!effects.ContainsKey(id)) {
                effects[id] = new List<IRow>();
            }
            effects[id].Add(row);
        }
    }
}
