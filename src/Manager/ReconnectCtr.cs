/// <summary>
/// 断线重连控制；normalDisconnect 表示这次断线是正常的注销
/// </summary>
public class ReconnectCtr
{
    public static bool normalDisconnect;
}
