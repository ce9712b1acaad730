/*
 * Loads assets from Resources by path; the result is null when the asset is missing or of another
 * type.
 */
using UnityEngine;

// 模型和贴图：Models/<模型编号>、Textures/<名字>
public class ModelPreLoader
{
    public static GameObject GetModel(int modelId)
    {
        return Resources.Load("Models/" + modelId) as GameObject;
    }

    public static Texture GetTexture(string name)
    {
        return Resources.Load("Textures/" + name) as Texture;
    }
}
