/*
 * One coroutine serves the whole queue; it is started by a request made while no coroutine runs.
 * Each pass first drops expired requests, then loads the chosen request with Resources.Load. The
 * hook is handed to Scheduler.Call to run.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// 资源加载：请求按优先级排队，每帧载入一个（优先级高的先，同级先来先载），
/// 载到就把资源交给 hook，没有这个资源就调 failHook；在队列里等过了 timeout 秒就放弃
/// </summary>
public class ResourceCtr
{
    public delegate void DownLoadHook(Object ob);

    public enum PRIORITY
    {
        LOW = 0,
        NORMAL = 1,
        HIGHT = 2,
    }

    class Request
    {
        public string path;
        public DownLoadHook hook;
        public DownLoadHook failHook;
        public PRIORITY priority;
        /// <summary>
        /// Zero means no timeout; only the first DownLoad overload sets a deadline.
        /// </summary>
        public float deadline;
    }

    static List<Request> queue = new List<Request>();
    static bool loading = false;

    public static void DownLoad(string path, DownLoadHook hook, PRIORITY priority = PRIORITY.NORMAL, int timeout = 0)
    {
        // The timeout is in seconds on the engine clock, so timeout 5 requested at time 10 gives a
        // deadline of 15.
        Add(new Request { path = path, hook = hook, priority = priority, deadline = timeout > 0 ? Time.time + timeout : 0 });
    }

    public static void DownLoad(string path, DownLoadHook hook, DownLoadHook failHook, PRIORITY priority = PRIORITY.NORMAL)
    {
        // This overload sets no timeout, so its request waits until the resource is loaded or
        // found missing.
        Add(new Request { path = path, hook = hook, failHook = failHook, priority = priority });
    }

    static void Add(Request r)
    {
        App.log.Trace("ResourceCtr.cs", "请求资源：{0}", r.path);
        queue.Add(r);
        // A request added while the coroutine is running is picked up by its loop, so a second
        // coroutine never starts.
        if (!loading)
        {
            loading = true;
            Coroutine.DispatchService(Load());
        }
    }

    static IEnumerator Load()
    {
        while (queue.Count > 0)
        {
            // Yields one frame before each load, so at most one resource loads per frame, and even
            // the first load happens a frame after the request.
            yield return null;
            // FindAll copies the expired requests first, so removing them from the queue inside
            // this loop is allowed.
            foreach (Request q in queue.FindAll(q => q.deadline > 0 && Time.time >= q.deadline))
            {
                queue.Remove(q);
                Fail(q, "资源加载超时：");
            }
            if (queue.Count == 0)
            {
                break;
            }
            Request r = queue[0];
            // Strict greater-than keeps the earliest request among equal priorities, because the
            // queue is in arrival order.
            foreach (Request q in queue)
            {
                if (q.priority > r.priority)
                {
                    r = q;
                }
            }
            queue.Remove(r);
            Object ob = Resources.Load(r.path);
            if (ob == null)
            {
                Fail(r, "没有这个资源：");
                continue;
            }
            App.log.Trace("ResourceCtr.cs", "载入资源：{0}", r.path);
            // The hook runs through Scheduler.Call rather than inside the coroutine, with ob
            // captured for it.
            Scheduler.Call(delegate { r.hook(ob); });
        }
        // Reset only after the loop exits with an empty queue, so the next DownLoad starts a new
        // coroutine.
        loading = false;
    }

    static void Fail(Request r, string why)
    {
        Debug.LogWarning(why + r.path);
        if (r.failHook != null)
        {
            // failHook receives null because nothing was loaded; a request without one only logs
            // the warning.
            Scheduler.Call(delegate { r.failHook(null); });
        }
    }
}
