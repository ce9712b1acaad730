/*
 * Changes a fighter's model and texture through its registered FighterController, and does nothing
 * for an unregistered object. ChangeModel destroys the old model at once, instantiates the prefab
 * under the controller on the controller's layer, and clears the texture state, so a ChangeTexture
 * made before a model change is lost. GetFighterModel falls back to the object's 'model' attribute
 * when there is no controller.
 */
using UnityEngine;

public class CombatUtil
{
    // 换模型：新模型挂在控制器下，换下的旧模型销毁
    public static void ChangeModel(Property ob, GameObject prefab, int a, int modelId)
    {
        FighterController fc = FighterController.FindController(ob);
        if (fc == null || prefab == null) {
            return;
        }
        if (fc.modelObject != null) {
            Object.DestroyImmediate(fc.modelObject);
        }
        fc.modelObject = GameObjectLoader.InstantiateLayer(prefab, fc.transform);
        fc.model = modelId;
        fc.texture = null;
        fc.textureReplaced = false;
    }

    public static void ChangeTexture(Property ob, Texture texture, bool replace)
    {
        FighterController fc = FighterController.FindController(ob);
        if (fc != null) {
            fc.texture = texture;
            fc.textureReplaced = replace;
        }
    }

    public static int GetFighterModel(Property ob)
    {
        FighterController fc = FighterController.FindController(ob);
        return fc == null ? ob.Query<int>("model") : fc.model;
    }

    public static void SetFighterAlpha(GameObject go, float alpha)
    {
        // go must carry an AnimationPlay; the alpha is only stored there.
        go.GetComponent<AnimationPlay>().alpha = alpha;
    }
}
