/// <summary>
/// 竞技场管理器
/// </summary>
public class ArenaM
{
    public static void Init()
    {
        App.log.Trace("ArenaM.cs", "竞技场管理器初始化");
    }
}
