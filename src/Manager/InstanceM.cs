/// <summary>
/// 副本管理器
/// </summary>
public class InstanceM
{
    public static void Init()
    {
        App.log.Trace("InstanceM.cs", "副本管理器初始化");
    }
}
