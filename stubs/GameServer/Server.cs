// Stand-in for the game's servers: one small program on 127.0.0.1 that serves, over HTTP, the server
// list file, the Facebook sign reply and the purchase receipt check, and over TCP the AAA login, in
// the project's own wire format. Ports and files come from settings.ini beside it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

public partial class Server
{
    public string dir;
    public Dictionary<string, string> settings;
    public int httpPort;
    HttpListener http;
    Thread httpThread;

    /** 每个 HTTP 路径的处理函数，返回回复的正文 */
    Dictionary<string, Func<HttpListenerRequest, string>> routes = new Dictionary<string, Func<HttpListenerRequest, string>>();

    partial void StartHttp();
    partial void StartAaa();
    partial void StopAaa();
    partial void StartFbSign();
    partial void StartReceipt();

    public static Server Start(string dir = null)
    {
        Server s = new Server();
        s.dir = dir ?? AppContext.BaseDirectory;
        s.settings = IniFile.ReadWholeIni(File.ReadAllText(Path.Combine(s.dir, "settings.ini")))[string.Empty];
        s.httpPort = int.Parse(s.settings["http_port"]);
        s.StartHttp();
        s.StartFbSign();
        s.StartReceipt();
        s.http = new HttpListener();
        s.http.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", s.httpPort));
        s.http.Start();
        s.httpThread = new Thread(s.ServeHttp) { IsBackground = true };
        s.httpThread.Start();
        s.StartAaa();
        Console.WriteLine("server: http on 127.0.0.1:{0}", s.httpPort);
        return s;
    }

    public void Stop()
    {
        StopAaa();
        http.Close();
        httpThread.Join(2000);
    }

    void ServeHttp()
    {
        while (http.IsListening)
        {
            HttpListenerContext ctx;
            try { ctx = http.GetContext(); }
            catch (Exception) { return; }
            Func<HttpListenerRequest, string> route;
            string body;
            int status = 200;
            if (routes.TryGetValue(ctx.Request.Url.AbsolutePath, out route))
            {
                try { body = route(ctx.Request); }
                catch (Exception e) { status = 500; body = e.Message; }
            }
            else
            {
                status = 404;
                body = "not found";
            }
            Console.WriteLine("server: {0} {1} -> {2}", ctx.Request.HttpMethod, ctx.Request.Url.PathAndQuery, status);
            byte[] data = Encoding.UTF8.GetBytes(body);
            ctx.Response.StatusCode = status;
            ctx.Response.ContentLength64 = data.Length;
            ctx.Response.OutputStream.Write(data, 0, data.Length);
            ctx.Response.Close();
        }
    }

    static void Main(string[] args)
    {
        Server s = Start();
        ManualResetEvent stop = new ManualResetEvent(false);
        Console.CancelKeyPress += (o, e) => { e.Cancel = true; stop.Set(); };
        AppDomain.CurrentDomain.ProcessExit += (o, e) => stop.Set();
        stop.WaitOne();
        s.Stop();
    }
}
