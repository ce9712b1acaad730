using System.Collections.Generic;

/// <summary>
/// 场景管理器：登记所有的场景处理器
/// </summary>
public class SceneM
{
    /** 当前场景的名字 */
    public static string currScene = string.Empty;

    /** 是否正在载入场景 */
    public static bool IsLoading = false;

    /** 已登记的场景，名字 -> 处理器 */
    public static Dictionary<string, Scene> scenes = new Dictionary<string, Scene>();

    public static void RegisterScene(string name, Scene scene)
    {
        App.log.Trace("SceneM.cs", "登记场景：{0}", name);
        scenes[name] = scene;
    }
}
