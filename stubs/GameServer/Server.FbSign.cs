// Part of the game-server stand-in: the Facebook sign reply, "/fbsign". It answers any caller: line 1
// is the login time (unix seconds), line 2 a token computed from that time and fb_sign_secret in
// settings.ini. No account is looked up here; the AAA login checks the account.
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
            string time = DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString();
            byte[] hash = MD5.HashData(Encoding.UTF8.GetBytes(time + "|" + settings["fb_sign_secret"]));
            return time + "\n" + Convert.ToHexString(hash).ToLowerInvariant();
        };
    }
}
