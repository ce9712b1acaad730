/*
 * Persistent per-frame driver. On Awake it survives scene loads and initializes the ad and
 * analytics wrappers. Each Update it pumps the network connectors and messages once App.IsInit is
 * true, then timers and coroutines, logging exceptions rather than passing them on. It also
 * provides Call for exception-logged callbacks, a startup log buffer filled by Add and flushed by
 * Print, and a time-scale switch driven by the public ac flag.
 */
using UnityEngine;
using System.Collections.Generic;
using Logic;

/// <summary>
/// 任务调度器
/// </summary>
public class Scheduler : MonoBehaviour
{
    private static List<string> logs = new List<string>();

    void Awake()
    {
        DontDestroyOnLoad(gameObject);
        Appsflyer.Init();
        Chartboost.Init();
        AdWords.Init();
    }

    void Start()
    {
        Appsflyer.SendTracking();
        Chartboost.Start();
    }

    void OnDestroy()
    {
        Chartboost.Destroy();
    }

    void OnApplicationFocus(bool focus)
    {
        if (focus)
        {
            Chartboost.Start();
        }
        else
        {
            Chartboost.Stop();
        }
    }

    public bool ac = false;
    private bool dc = false;

    /// <summary>
    /// Update is called once per frame
    /// </summary>
    void Update()
    {
        try
        {
            //顺序必须清晰,Pipe的Update必须最先做,Pipe会分离TCP的流,将下面的数据流 分离发给 AAA 和 GS的 Update 函数
            if (App.IsInit)
            {
                Communicate.AAAConnector.Update(Time.deltaTime);
                Communicate.GSConnector.Update(Time.deltaTime);
                MsgM.Update();
            }

            //强制设置的时候必须放在网络IO之后 
            Timer.Update();

            //处理协同例程
            Coroutine.Update();
        }
        catch (System.Exception e)
        {
            Debug.LogError(e);
        }

        // While ac is set the game runs at 20x. When ac is cleared, dc makes the reset to 1 happen
        // only once, and only if the scale is still about 20, so scale changes made elsewhere are
        // not overwritten.
        if (ac)
        {
            Time.timeScale = 20f;
            dc = false;
        }
        else if (!dc && Mathf.Abs(Time.timeScale - 20) < 0.1f)
        {
            dc = true;
            Time.timeScale = 1f;
        }

    }

    public delegate void SafeCallFunc();
    public static void Call(SafeCallFunc f)
    {
        try
        {
            f();
        }
        catch (System.Exception e)
        {
            Debug.LogError(e);
        }
    }

    public void didReceiveMemoryWarning(string para)
    {
    }

    public static void Add(string content, params object[] args)
    {
        // content is a format string, so literal braces in it must be escaped.
        logs.Add(string.Format(content, args));
    }

    public static void Print()
    {
        Debug.LogWarning("===============start");
        foreach (string log in logs)
        {
            Debug.LogWarning(log);
        }
        logs.Clear();
        Debug.LogWarning("===============end");
    }
}
