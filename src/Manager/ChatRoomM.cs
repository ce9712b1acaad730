/// <summary>
/// 聊天室管理器
/// </summary>
public class ChatRoomM
{
    public static void Init()
    {
        App.log.Trace("ChatRoomM.cs", "聊天室管理器初始化");
    }
}
