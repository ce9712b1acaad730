// Part of the game-server stand-in: the Facebook sign reply, "/fbsign?uid=<facebook id>". Line 1 is
// the login time (unix seconds), line 2 a token computed from the user, the time and the account's
// secret in accounts.txt; a user not in accounts.txt is refused.
using System;
using System.Net;
using System.Security.Cryptography;
using System.Text;

public partial class Server
{
    partial void StartFbSign()
    {
        routes["/fbsign"] = delegate(HttpListenerRequest req)
        {
            string uid = req.QueryString["uid"];
            string[] row = FindAccount("fb", uid);
            if (row == null)
                throw new ArgumentException("unknown user: " + uid);
            string time = DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString();
            byte[] hash = MD5.HashData(Encoding.UTF8.GetBytes(uid + "|" + time + "|" + row[2]));
            return time + "\n" + Convert.ToHexString(hash).ToLowerInvariant();
        };
    }
}
