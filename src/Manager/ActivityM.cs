/// <summary>
/// 活动管理器
/// </summary>
public class ActivityM
{
    public static void Init()
    {
        App.log.Trace("ActivityM.cs", "活动管理器初始化");
    }
}
