using System;

namespace Logic
{
    // 玩家自己；登录成功后由登录处理调用ME.LoginOK()
    public class ME
    {
        public static event Action eventLoginOK;
        public static bool isInGame;
        public static int serverID;
        public static Property user;

        public static string GetRid() { return user == null ? null : user.GetRid(); }

        public static void LoginOK()
        {
            if (eventLoginOK != null) eventLoginOK();
        }
    }
}
