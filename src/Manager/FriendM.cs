/// <summary>
/// 好友管理器
/// </summary>
public class FriendM
{
    public static void Init()
    {
        App.log.Trace("FriendM.cs", "好友管理器初始化");
    }
}
