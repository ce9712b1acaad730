/// <summary>
/// 场景处理器的基类，由 SceneM 统一登记
/// </summary>
public abstract class Scene
{
}
