/// <summary>
/// 任务管理器
/// </summary>
public class TaskM
{
    public static void Init()
    {
        App.log.Trace("TaskM.cs", "任务管理器初始化");
    }
}
