// Part of the game-server stand-in: the server list over HTTP, "/serverlist?ver=<client version>".
// The list is serverlist.txt beside the server, read anew for each request.
using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;

public partial class Server
{
    partial void StartHttp()
    {
        routes["/serverlist"] = delegate(HttpListenerRequest req)
        {
            string ver = req.QueryString["ver"];
            if (ver == null || !Regex.IsMatch(ver, @"^\d+(\.\d+)*$"))
                throw new ArgumentException("bad ver: " + ver);
            return File.ReadAllText(Path.Combine(dir, "serverlist.txt"));
        };
    }
}
