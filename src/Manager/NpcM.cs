/// <summary>
/// NPC管理器
/// </summary>
public class NpcM
{
    public static void Init()
    {
        App.log.Trace("NpcM.cs", "NPC管理器初始化");
    }
}
