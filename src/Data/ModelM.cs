/*
 * Holds etc/model rows by id once Init has run; before that, and for any unknown id, GetModelInfo
 * returns null.
 */
using System.Collections.Generic;

// 模型表etc/model：id、damage（受创动作）、dodge（闪避动作）、switch_texture（1可换贴图）
public class ModelM
{
    static Dictionary<int, Row> models = new Dictionary<int, Row>();

    public static IRow GetModelInfo(int modelId)
    {
        Row row;
        return models.TryGetValue(modelId, out row) ? row : null;
    }

    public static void Init()
    {
        // Replaces the whole dictionary, so calling Init again reloads the table.
        models = RowTable.LoadById("etc/model", "id");
    }
}
