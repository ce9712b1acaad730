/// <summary>
/// 新手引导管理器
/// </summary>
public class NewBie
{
    public static void Init()
    {
        App.log.Trace("NewBie.cs", "新手引导管理器初始化");
    }
}
