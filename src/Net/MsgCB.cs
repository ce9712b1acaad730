/*
 * Registers handlers for login success, login failure and disconnect. On success it stores the
 * account, the server id and a new player Property built from the user mapping. It then marks the
 * player as in game and calls ME.LoginOK.
 */
using Logic;
using Logic.LPC;

namespace Client
{
    /// <summary>
    /// 登记服务器消息的处理函数
    /// </summary>
    public class MsgCB
    {
        public static void Init()
        {
            MsgM.RegisterHandler("MSG_LOGIN_AAA_OK", OnLoginOK);
            MsgM.RegisterHandler("MSG_LOGIN_AAA_FAIL", OnLoginFail);
            MsgM.RegisterHandler("MSG_DISCONNECT", OnDisconnect);
        }

        private static void OnLoginOK(string cmd, LPCValue args)
        {
            LPCMapping m = args.AsMapping;
            Communicate.AccountInfo.Set("account", m["account"].AsString);
            ME.serverID = m["server_id"].AsInt;
            ME.user = new Property(m["user"].AsMapping);
            // Set before LoginOK, so code run from LoginOK already sees the player as in game.
            ME.isInGame = true;
            ME.LoginOK();
        }

        private static void OnLoginFail(string cmd, LPCValue args)
        {
            App.alart.Show(args.AsMapping["reason"].AsString);
        }

        private static void OnDisconnect(string cmd, LPCValue args)
        {
            // Every connector close posts this message, including a failed connect, so any of them
            // clears the in-game flag.
            ME.isInGame = false;
        }
    }
}
