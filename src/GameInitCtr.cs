/*
 * Drives startup. Awake records progress, checks whether the dynamic font renders, and starts
 * downloading the server list; Start runs the Init coroutine. Init waits half a second, then loads
 * the art font, game config, built-in resources and App. It then waits in turn for App.IsInit, for
 * Pool.instance to exist and for serverlistGot before setting the static init flag. If the server
 * list download fails, an alert is shown and the app quits after a delay, so init is never set.
 */
using UnityEngine;
using System.Net.Sockets;
using System.Collections;
using System.Collections.Generic;
using Client;
using Logic;

/// <summary>
/// 这是游戏开始的地方
/// </summary>
public class GameInitCtr : MonoBehaviour
{
    public bool serverlistGot = false;
    static GameInitCtr instance = null;

    void Awake()
    {
        Scheduler.Add("游戏初始化开始");
        instance = this;
        CheckFont();

        StartCoroutine(LoadServerList());
    }

    void Start()
    {
        StartCoroutine(Init());
    }

    /// <summary>
    /// 检测使用何种字体
    /// </summary>
    void CheckFont()
    {
        Scheduler.Add("开始确认本机使用的字体");
        App.dynamicFont = false;
        UIFont fontTemp = (Resources.Load("font/font_dynamic") as GameObject).GetComponent<UIFont>();
        // Asks the dynamic font to rasterize a known string. If any pixel of the font texture then
        // has nonzero alpha, glyphs were drawn, which shows dynamic fonts work on this device.
        fontTemp.dynamicFont.RequestCharactersInTexture(L.ACTIVITYUI_MENU_1);
        Texture2D texture = (Texture2D)fontTemp.dynamicFont.material.mainTexture;

        Color[] cols = texture.GetPixels();
        Debug.Log("length = " + cols.Length);
        for (int i = 0; i < cols.Length; i++)
        {
            if (cols[i].a != 0)
            {
                App.dynamicFont = true;
                break;
            }
        }
        Debug.Log("是否可以使用动态字体 ： " + App.dynamicFont);
        if (App.dynamicFont)
        {
            FontSwitchCtr.SwitchFont();
        }
        Scheduler.Add("字体确认完毕");
    }

    /// <summary>
    /// 游戏初始化
    /// </summary>
    /// <returns></returns>
    IEnumerator Init() 
    {
        yield return new WaitForSeconds(0.5f);

        ClientLogUtil.Log(101);

        //字体加载
        Scheduler.Add("开始加载字体");

        App.artFont = (Resources.Load("font/artfont") as GameObject).GetComponent<UIFont>();
        FontSwitchCtr.SwitchFont();

        yield return null;
        yield return null;

        Scheduler.Add("字体加载结束");

        ClientLogUtil.Log(102);

        //加载配置
        Scheduler.Add("开始加载配置");
        GameObject obj = ResourceLoader<GameObject, DefaultParser>.RawObject(@"etc/GameConfig");
        GameObject.Instantiate(obj);
        Scheduler.Add("加载配置完成");

        ClientLogUtil.Log(103);

        //初始化内建资源管理器
        Scheduler.Add("内置资源初始化开始");
        BuiltinResourceM.Init();

        ClientLogUtil.Log(104);

        Scheduler.Add("App初始化开始");
        App.Init();
        Scheduler.Add("App初始化完成");

        // Init continues without waiting for this coroutine.
        StartCoroutine(LoadSDK());

        while (!App.IsInit)
        {
            yield return null;
        }

        // Pool.Init is called only once Pool.instance exists.
        while (Pool.instance == null)
        {
            yield return null;
        }
        Pool.Init();
        

        while (!serverlistGot)
        {
            yield return null;
        }

        Scheduler.Add("服务器列表获取完毕");

        ClientLogUtil.Log(105);

        init = true;
        Scheduler.Add("游戏初始化全部完成");


        ADSupport.ActivateAD("init", "", "", "");
    }

    IEnumerator LoadServerList()
    {
        Scheduler.Add("开始获取服务器列表");
        // The version is added as a query parameter, giving path?ver=<App.ver>.
        WWW www = new WWW(string.Format("{0}?ver={1}", GameSetting.ServerlistFilePath,App.ver));

        // Wait until the download is done
        yield return www;

        // Check for errors
        if (!string.IsNullOrEmpty(www.error))
        {
            PhoneTool.OnLogin(L.GameInitCtr_1);
            App.alart.Show(L.GameInitCtr_2);
            AutoQuit(5000);
            yield break;
        }

        Debug.Log("服务器列表获取成功：" + www.text);

        ServerListM.Set(www.text);
        serverlistGot = true;
    }

    public static bool init = false;
   
    IEnumerator LoadSDK()
    {
        if (SdkBase.is3rd)
        {
            while (!Sdk3rd.isLoad)
            {
                yield return null;
            }
        }
    }

    IEnumerator _AutoQuit(float timeout)
    {
        yield return new WaitForMSeconds(timeout);
        App.Exit();
    }

    public static void AutoQuit(float timeout)
    {
        // Uses the static instance set in Awake, so a GameInitCtr must have woken before this is
        // called.
        Coroutine.DispatchService(instance._AutoQuit(timeout));
    }
}
