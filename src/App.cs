/*
 * Static entry point for the client. Init runs once: it loads message definitions and
 * communication descriptions from resources, starts logging, selects the quality level named
 * Fastest, registers scene handlers by name, initializes the game managers, and then turns tracing
 * off for several source files. The component's Unity callbacks pass lifecycle and focus changes
 * to PhoneTool. OnApplicationQuit intercepts every quit and asks for confirmation unless Exit has
 * already set allowQuit.
 */
using System;
using UnityEngine;
using Logic;
using Logic.LPC;
using Client;
using TDGA=TalkingDataGA;

/// <summary>
/// 游戏的顶级类，顶级的入口
/// </summary>
public class App : MonoBehaviour
{
    /** talking data 帐户对象 */
    public static TDGAAccount account;

    /** log实例 */
    public static Log log = new LogImpl();

    /** alart实例 */
    public static Logic.Alart alart = new AlartImpl();
    private static string _ver = string.Empty;
    /// <summary>
    /// Reads ver.txt from the streaming assets folder lazily. Because the cache test is
    /// IsNullOrEmpty, an empty file is read again on every get, and setting an empty value also
    /// forces a new read.
    /// </summary>
    public static string ver
    {
        get
        {
            if (string.IsNullOrEmpty(_ver))
            {
                _ver = FileUtil2.ReadFile(Application.streamingAssetsPath + "/ver.txt");
            }
            return _ver;
        }
        set
        {
            _ver = value;
        }
    }

    /** 如果支持动态字体，就选用动态字体，否则就选用位图字体 */ 
    public static bool dynamicFont = true;
    /// <summary>
    /// Reads through uiFont, so uiFont must be assigned before this is used.
    /// </summary>
    public static Font font
    {
        get
        {
            return uiFont.dynamicFont;
        }
    }
    public static UIFont uiFont
    {
        get;
        set;
    }
    public static UIFont artFont
    {
        get;
        set;
    }

    public static bool debug
    {
        get
        {
            return false; 
        }
    }

    /// <summary>
    /// 游戏的主体入口，即main
    /// </summary>
    public static void Init()
    {
        // Because bInit is set only after every step below has succeeded, a throw partway through
        // leaves it false and a later call repeats all the steps.
        if (bInit)
        {
            return;
        }

        log.To("App.cs", "开始初始化游戏。");
        //如果是调试模式的话，为了调试方便则输出所有的消息
        if (true == debug) 
        {
            MsgM.debug = true;
        }

        //永不进入睡眠状态
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        string contents;
        //读入所有的消息文件
        contents = FileUtil2.ReadResourceFile(@"etc/game/send");
        MsgM.LoadMessageFile("send", GameUtil.Explode(contents, "\n"));
        //读入所有消息的描述信息文件
        contents = FileUtil2.ReadResourceFile(@"etc/game/communicate");
        PktAnalyser.LoadCommDescFile("communicate", contents, PktAnalyser.EncapType.ET_MAPPING);
        
        //初始化日志模块，根据不同的平台打开日志通的通道
        (log as LogImpl).Init();

        //获取质量设置的名字
        string[] qualitys = QualitySettings.names;
        //遍历每一个质量选项
        foreach (string name in qualitys)
        {
            //质量设置为最快
            string quality = "Fastest";
            // Only a level literally named Fastest is chosen; if no quality setting has that name,
            // the current level stays in effect.
            if (name == quality) 
            {
                log.Trace("App.cs", "设置画面质量为" + quality);
                QualitySettings.SetQualityLevel(System.Array.IndexOf(qualitys, name));
            }
        }

        RegisterScene();

        InstanceM.Init();
        Client.MsgCB.Init();
        BattleField.Init();

        AroundM.Init();
        
        TaskM.Init();

        ArenaM.Init();
        ChatRoomM.Init();
        FriendM.Init();
        ActivityM.Init();

        ModelM.Init();
        EffectM.Init();

        NewBie.Init();

        NpcM.Init();

        // These trace switches are applied only after all managers have been initialized.
        log.EnableTrace("MsgM.cs", false);
        log.EnableTrace("SQLiteDB.cs", false);
        log.EnableTrace("EffectM.cs", false);
        log.EnableTrace("ResourceCtr.cs", false);
        log.EnableTrace("SceneM.cs", false);
        log.EnableTrace("Scene.cs", false);
        log.EnableTrace("NpcGO.cs", false);
        log.EnableTrace("ActionFactory.cs", false);

        log.To("App.cs", "游戏初始化完毕。");

        bInit = true;
    }

    private static bool bInit = false;
    public static bool IsInit
    {
        get
        {
            return bInit;
        }
    }

    private static bool allowQuit = false;
    public static void Exit()
    {
        // allowQuit is set before Application.Quit so that the OnApplicationQuit callback it
        // triggers lets the quit through instead of cancelling it.
        allowQuit = true;
        // Errors from ending the analytics session are swallowed so they cannot stop the quit.
        try
        {
            TDGA.OnEnd();
        }
        catch
        {
        }
        Application.Quit();
    }

    private void OnApplicationQuit()
    {
        if (allowQuit)
        {
            Exit();
            return;
        }

        // Without allowQuit, the quit is cancelled and a yes/no dialog is shown. Only the confirm
        // callback calls Exit, and no callback is passed for the other choice.
        Application.CancelQuit();
        MenuFactory.ShowBoolDialog(L.App_1, string.Empty, delegate(GameObject dialog)
        {
            Exit();
        }, null);
    }

    private void Awake()
    {
        PhoneTool.OnDevice();
    }
    

    void Start()
    {
        PhoneTool.OnTDStart();
    }

    void OnDestroy()
    {
        PhoneTool.OnTDEnd();
    }

    /// <summary>
    /// Calls OnTDStart when focus is gained and OnTDEnd when it is lost, the same pair used in
    /// Start and OnDestroy.
    /// </summary>
    void OnApplicationFocus(bool focus)
    {
        if (focus)
        {
            PhoneTool.OnTDStart();
        }
        else
        {
            PhoneTool.OnTDEnd();
        }
    }

    /// <summary>
    /// 在场景管理器中注册所有的场景，借用LPC的设计原则:
    /// 数据与代码分离，让场景的创建与销毁过程，交由场景
    /// 管理器统一负责。
    /// </summary>
    private static void RegisterScene()
    {
        log.To("App.cs", "登记所有的场景处理器。");
        SceneM.RegisterScene("Splash", new SplashScene());
        SceneM.RegisterScene("Login", new LoginScene());
        SceneM.RegisterScene("CharList", new CharListScene());
        SceneM.RegisterScene("CharCreate", new CharCreateScene());
        SceneM.RegisterScene("Pathing", new PathingScene());
        SceneM.RegisterScene("Instance", new InstanceScene());
        SceneM.RegisterScene("Combat", new CombatScene());
        SceneM.RegisterScene("StaticMap", new StaticMapScene());
        SceneM.RegisterScene("Arena", new ArenaScene());
        SceneM.RegisterScene("TaskInstance", new TaskInstanceScene());
        SceneM.RegisterScene("Newbie", new NewbieScene());
        SceneM.RegisterScene("FullScreenUI", new FullScreenUIScene());
        SceneM.RegisterScene("WorldMap", new WorldMapScene());
        SceneM.RegisterScene("Empty",new EmptyScene());
    }
}
