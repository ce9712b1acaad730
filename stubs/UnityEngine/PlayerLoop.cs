// Stand-in for the Unity engine's player loop: the world of live objects, their messages by reflection, and frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    /// <summary>
    /// Each frame advances Time by FixedStep times timeScale, whatever real time has passed, then
    /// runs the callbacks posted during the previous frame, pending Start calls, Update and ready
    /// coroutines, in that order. Messages are found by name among a MonoBehaviour subclass's
    /// methods with at most one parameter, cached per type and name, and an exception thrown by a
    /// message is logged instead of propagating.
    /// </summary>
    public static class PlayerLoop
    {
        public static float FixedStep = 0.02f;
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Coroutine> routines = new List<Coroutine>();
        internal static bool paced;
        static List<Action> posted = new List<Action>();
        static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static readonly object none = new object();

        // 新的世界：销毁所有物体，时钟归零，清空替身们记录的状态
        public static void Reset()
        {
            DestroyRoots();
            objects.Clear();
            routines.Clear();
            posted.Clear();
            Time.time = 0;
            Time.deltaTime = 0;
            Time.timeScale = 1;
            Time.frameCount = 0;
            Application.Reset();
            Debug.logs.Clear();
            GUI.Reset();
            Resources.cache.Clear();
            Screen.sleepTimeout = SleepTimeout.SystemSetting;
            QualitySettings.level = 3;
            AndroidJavaObject.calls.Clear();
            AndroidActivity.Load();
            OnePF.OpenIAB.Reset();
            FB.Reset();
            TalkingDataGA.calls.Clear();
            Chartboost.calls.Clear();
        }

        // 一帧：时钟前进，上一帧投递的回调，待执行的 Start，所有 Update，然后恢复协程，最后处理退出
        public static void RunFrame()
        {
            if (Application.isQuit)
            {
                return;
            }
            Time.frameCount++;
            // With FixedStep 0.02 and timeScale 0.5, each frame adds 0.01 to Time.time; timeScale
            // 0 freezes Time.time, which also holds WaitForSeconds coroutines.
            Time.deltaTime = FixedStep * Time.timeScale;
            Time.time += Time.deltaTime;
            Action[] now = posted.ToArray();
            posted.Clear();
            foreach (Action a in now)
            {
                try
                {
                    a();
                }
                catch (Exception e)
                {
                    Debug.LogError(e);
                }
            }
            List<MonoBehaviour> bs = Behaviours();
            foreach (MonoBehaviour b in bs)
            {
                if (b && !b.started && b.enabled)
                {
                    b.started = true;
                    IEnumerator r = Call(b, "Start", null) as IEnumerator;
                    if (r != null)
                    {
                        b.StartCoroutine(r);
                    }
                }
            }
            foreach (MonoBehaviour b in bs)
            {
                if (b && b.started && b.enabled)
                {
                    Send(b, "Update", null);
                }
            }
            foreach (Coroutine c in routines.ToArray())
            {
                if (c.Ready())
                {
                    c.Step();
                }
            }
            routines.RemoveAll(c => c.done || !c.owner);
            if (Application.quitRequested)
            {
                Quit();
            }
        }

        public static void RunFrames(int n)
        {
            for (int i = 0; i < n; i++)
            {
                RunFrame();
            }
        }

        public static bool RunUntil(Func<bool> done, int maxFrames)
        {
            for (int i = 0; i < maxFrames && !done(); i++)
            {
                RunFrame();
            }
            return done();
        }

        // 运行到 Application.Quit 生效为止（maxFrames <= 0 表示不限）；paceToClock 时每帧按真实时间 FixedStep 走
        public static bool RunUntilQuit(bool paceToClock, int maxFrames)
        {
            paced = paceToClock;
            Stopwatch clock = Stopwatch.StartNew();
            try
            {
                for (int i = 1; !Application.isQuit && (maxFrames <= 0 || i <= maxFrames); i++)
                {
                    RunFrame();
                    int ms = (int)(i * FixedStep * 1000 - clock.ElapsedMilliseconds);
                    if (paceToClock && ms > 0)
                    {
                        Thread.Sleep(ms);
                    }
                }
            }
            finally
            {
                paced = false;
            }
            return Application.isQuit;
        }

        // 应用得到或失去焦点（切到后台）时引擎发出的消息
        public static void Focus(bool focus)
        {
            foreach (MonoBehaviour b in Behaviours())
            {
                if (b)
                {
                    Send(b, "OnApplicationFocus", focus);
                }
            }
        }

        static void Quit()
        {
            Application.quitRequested = false;
            Application.cancelled = false;
            Application.quitting = true;
            foreach (MonoBehaviour b in Behaviours())
            {
                if (b)
                {
                    Send(b, "OnApplicationQuit", null);
                }
            }
            Application.quitting = false;
            if (Application.cancelled)
            {
                return;
            }
            // Unity ends the process here; this stub instead marks the application quit, so
            // RunFrame does nothing from now on, and destroys every root, which sends OnDisable
            // and OnDestroy.
            Application.isQuit = true;
            DestroyRoots();
        }

        // 销毁所有根物体（子物体随之销毁）
        static void DestroyRoots()
        {
            foreach (GameObject go in objects.ToArray())
            {
                if (go.transform.parent == null)
                {
                    Object.DestroyImmediate(go);
                }
            }
        }

        // 替身 SDK 的回答在下一帧开始时送达，如同从 Java 线程回到主线程
        internal static void NextFrame(Action a)
        {
            posted.Add(a);
        }

        static List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> l = new List<MonoBehaviour>();
            foreach (GameObject go in objects)
            {
                foreach (Component c in go.components)
                {
                    if (c is MonoBehaviour)
                    {
                        l.Add((MonoBehaviour)c);
                    }
                }
            }
            return l;
        }

        internal static void Wake(GameObject go)
        {
            go.live = true;
            objects.Add(go);
            foreach (Component c in go.components.ToArray())
            {
                Wake(c);
            }
            foreach (Transform t in go.transform.children.ToArray())
            {
                Wake(t.gameObject);
            }
        }

        internal static void Wake(Component c)
        {
            Behaviour b = c as Behaviour;
            if (b == null || c.destroyed)
            {
                return;
            }
            b.awake = true;
            Send(c, "Awake", null);
            if (b.enabled && !c.destroyed)
            {
                Send(c, "OnEnable", null);
            }
        }

        internal static void Kill(Component c)
        {
            Behaviour b = c as Behaviour;
            if (b != null && b.awake && !c.destroyed)
            {
                if (b.enabled)
                {
                    Send(c, "OnDisable", null);
                }
                Send(c, "OnDestroy", null);
            }
            c.destroyed = true;
        }

        internal static bool Send(Component c, string method, object arg)
        {
            return Call(c, method, arg) != none;
        }

        // 按名字调用脚本的方法（含基类的私有方法），异常如 Unity 一样记入日志
        static object Call(Component c, string method, object arg)
        {
            Type t = c.GetType();
            MethodInfo m;
            if (!methods.TryGetValue((t, method), out m))
            {
                for (Type k = t; m == null && k != null && k != typeof(MonoBehaviour) && typeof(MonoBehaviour).IsAssignableFrom(k); k = k.BaseType)
                {
                    foreach (MethodInfo x in k.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                    {
                        if (x.Name == method && x.GetParameters().Length <= 1)
                        {
                            m = x;
                            break;
                        }
                    }
                }
                methods[(t, method)] = m;
            }
            if (m == null)
            {
                return none;
            }
            try
            {
                return m.Invoke(c, m.GetParameters().Length == 0 ? null : new object[] { arg });
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException);
            }
            catch (ArgumentException e)
            {
                Debug.LogError(e);
            }
            return null;
        }
    }
}
