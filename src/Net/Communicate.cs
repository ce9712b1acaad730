/*
 * Keeps both server connections and the account data in static fields; IsConnected is true while
 * either socket exists, and Disconnect closes both.
 */
namespace Logic
{
    /// <summary>
    /// 与服务器的通讯：登录服务器(AAA)与游戏服务器(GS)两条连接，及登录得到的帐号信息
    /// </summary>
    public class Communicate
    {
        public static Connector AAAConnector = new Connector();
        public static Connector GSConnector = new Connector();
        public static Dbase AccountInfo = new Dbase(null);

        public static bool IsConnected()
        {
            // A connector counts as connected from Connect onward, even before its asynchronous
            // connect completes.
            return AAAConnector.IsConnected || GSConnector.IsConnected;
        }

        public static void Disconnect()
        {
            AAAConnector.Close();
            GSConnector.Close();
        }
    }
}
