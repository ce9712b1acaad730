/*
 * Queues the CMD_QQ_IS_LOGIN message, with no arguments, on the login server connection.
 */
namespace Logic.Operation
{
    /// <summary>
    /// QQ 网页版向服务器询问是否已登录
    /// </summary>
    public class CmdQqIsLogin
    {
        public static void Go()
        {
            Communicate.AAAConnector.Send("CMD_QQ_IS_LOGIN");
        }
    }
}
