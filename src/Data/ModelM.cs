using System.Collections.Generic;

// 模型表etc/model：id、damage（受创动作）、dodge（闪避动作）、switch_texture（1可换贴图）
public class ModelM
{
    static Dictionary<int, IRow> models = new Dictionary<int, IRow>();

    public static IRow GetModelInfo(int modelId)
    {
        IRow row;
        return models.TryGetValue(modelId, out row) ? row : null;
    }

    public static void Init()
    {
        models.Clear();
        foreach (Row row in RowTable.Load("etc/model")) {
            models[row.Query<int>("id")] = row;
        }
    }
}
