/// <summary>
/// 周围对象管理器
/// </summary>
public class AroundM
{
    public static void Init()
    {
        App.log.Trace("AroundM.cs", "周围对象管理器初始化");
    }
}
