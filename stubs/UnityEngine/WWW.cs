// Stand-in for UnityEngine.WWW: a real HTTP GET, or form POST, by HttpClient; done when the reply arrives.
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public sealed class WWW
    {
        static readonly HttpClient client = new HttpClient(new HttpClientHandler { UseProxy = false });
        readonly Task task;
        volatile bool done;
        string _error;
        string _text = string.Empty;

        public WWW(string url) : this(url, null)
        {
        }

        public WWW(string url, WWWForm form)
        {
            task = Task.Run(() => Fetch(url, form));
        }

        async Task Fetch(string url, WWWForm form)
        {
            try
            {
                HttpResponseMessage r = form == null ? await client.GetAsync(url) : await client.PostAsync(url, new FormUrlEncodedContent(form.fields));
                _text = await r.Content.ReadAsStringAsync();
                if (!r.IsSuccessStatusCode)
                {
                    _error = (int)r.StatusCode + " " + r.ReasonPhrase;
                }
            }
            catch (Exception e)
            {
                _error = e.Message;
            }
            done = true;
        }

        public bool isDone { get { return done; } }

        public string error { get { return done ? _error : null; } }

        public string text { get { return done ? _text : string.Empty; } }

        // 等回复最多 ms 毫秒（不按真实时间走帧时，帧循环用它等网络）
        internal bool Wait(int ms)
        {
            task.Wait(ms);
            return done;
        }
    }
}
