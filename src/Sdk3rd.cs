using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Client;

public class Sdk3rd : MonoBehaviour
{
    private static string _lastLoginPlatform = string.Empty;

    public static SdkBase instance;
    public static bool isLoad
    {
        get
        {
            if (instance == null)
            {
                return false;
            }
            return instance.bInit;
        }
    }

    void Awake()
    {
        GameObject.DontDestroyOnLoad(gameObject);
        instance = gameObject.AddComponent<QC_GOOGLEPLAY>();
        gameObject.AddComponent<FaceBookSupport>();
    }

    //记录玩家使用的登陆平台
    public static void RecordLoginPlatform(string platform)
    {
        _lastLoginPlatform = platform;
    }

    //检测帐号记录的登陆平台是否正确
    public static bool CheckLoginPlatform(string platform)
    {
        return string.Equals(platform, _lastLoginPlatform, StringComparison.CurrentCultureIgnoreCase);
    }

    public static string GetLoginPlatform()
    {
        return _lastLoginPlatform;
    }

    public static void OnEvent(string type, string value)
    {
        if (instance != null)
        {
            instance.OnEvent(type, value);
        }
    }

    public static void OnPurchase(string name, string price, string currencyType, int num)
    {
        if (instance != null)
        {
            instance.OnPurchase(name, price, currencyType, num);
        }
    }
}

public abstract class SdkBase : MonoBehaviour
{
    public virtual bool bInit { get { return _bInit; } set { _bInit = value; } }
    private bool _bInit = true;

    public virtual void Init()
    {
        try
        {
            if(config != null && config.ContainsKey("td_key") && config.ContainsKey("td_channel"))
            {
                TalkingDataGA.OnStart(config["td_key"], config["td_channel"]);
            }
        }
        catch
        {
        }
    }

    public abstract string Platform();

    [NonSerialized]
    public string token = string.Empty;

    [NonSerialized]
    public string userId = string.Empty;

    [NonSerialized]
    public string account = string.Empty;

    [NonSerialized]
    public string password = string.Empty;

    public Dictionary<string, string> loginInfos = new Dictionary<string, string>();

    public virtual bool IsLogin()
    {
        if (!bInit)
        {
            return false;
        }
        return !string.IsNullOrEmpty(token);
    }

    public virtual void Login()
    {
        if (!bInit)
        {
            return;
        }
        token = string.Empty;
        userId = string.Empty;
        account = string.Empty;
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("login");
    }

    public virtual void Relogin()
    {
        if (!bInit)
        {
            return;
        }
        token = string.Empty;
        userId = string.Empty;
        account = string.Empty;
    }

    public virtual void Logout()
    {
    }

    public virtual bool Charge(int amount)
    {
        if (!ME.isInGame)
        {
            return false;
        }
        return true;
    }

    public virtual void EnterPlatform()
    {
    }

    public virtual bool HasUserCenter()
    {
        return false;
    }

    protected virtual LPCValue GetExtra()
    {
        return Operation.PackArgs("client", Login3rdUI.Platform, "token", token, "3rdplatform", Platform());
    }

    public virtual string GetSendAccount()
    {
        return userId;
    }

    public virtual void Connect(GameObject button, bool relogin = false)
    {
        Debug.LogWarning(string.Format("开始检测版本更新:本地版本{0},服务器版本{1}", App.ver, ServerListM.Ver));
        System.Version serverVer;
        if (System.Version.TryParse(ServerListM.Ver, out serverVer) && new System.Version(App.ver) < serverVer)
        {
            string url = string.Format("market://details?id={0}",PhoneTool.GetBundleName());
            Debug.LogWarning("游戏更新地址为:" + url);
            if (!string.IsNullOrEmpty(url))
            {
                MenuFactory.ShowBoolDialog(L.VER_UPDATE_CLUE2, string.Empty, delegate(GameObject dialog)
                {
                    Application.OpenURL(url);
                    GameInitCtr.AutoQuit(1000);
                }, delegate(GameObject dialog)
                {
                    if (ServerListM.ForceUpdate)
                    {
                        App.alart.Show(L.VER_CANCEL);
                        GameInitCtr.AutoQuit(5000);
                    }
                    else
                    {
                        Coroutine.DispatchService(_Connect(button, relogin), button);
                    }
                });
                return;
            }
        }
        Coroutine.DispatchService(_Connect(button, relogin), button);
    }

    private IEnumerator _Connect(GameObject button, bool relogin)
    {
        Sdk3rd.RecordLoginPlatform(string.Empty);
        if (!relogin)
        {
            Login();
        }
        else
        {
            Relogin();
        }

        int ti = GameUtil.Tick;
        while (GameUtil.Tick - ti < 2 * 60 * 1000)
        {
            if (GameUtil.Tick - ti < 5 * 1000)  //本地处理灰化时间
            {
                GrayCtr.StopGray(button);
            }
            if (!IsLogin())
            {
                yield return null;
            }
            else
            {
                break;
            }
        }
        GrayCtr.StopGray(button);
        if (!IsLogin())
        {
            PhoneTool.OnLogin(string.Format("登录{0}帐号失败", Platform()));
            yield break;
        }

        //=====================3rd======================================

        PhoneTool.OnLogin(string.Format("登录到游戏服务器({0})", Platform()));
        string ip = GameSetting.GetAAAIp();
        int port = GameSetting.GetAAAPort();
        Operation.CmdLoginAAA.Go(GetSendAccount(), password, ip, port, App.debug ? string.Empty : App.ver, GetExtra());

        CustomerServiceM.platform3rd = GetExtra().AsMapping.ContainsKey("3rdplatform") ? GetExtra().AsMapping["3rdplatform"].AsString : "3rd";
        GrayCtr.StartGray(button);
        yield return new WaitForMSeconds(3000);
        while (Communicate.IsConnected())
        {
            yield return null;
        }
        //==================================================================
        GrayCtr.StopGray(button);
    }

    public virtual void OnLoginResult(string r)
    {
        Debug.LogWarning("登录完成");
        string[] list = GameUtil.Explode(r, "&");
        foreach (string str in list)
        {
            int n = str.IndexOf("=");
            if (n < 0)
            {
                continue;
            }
            string key = str.Substring(0, n);
            string val = str.Substring(n + 1);
            if (key == "uid")
            {
                userId = val;
            }
            if (key == "token")
            {
                token = val;
            }
            if (key == "nick")
            {
                account = val;
            }

            loginInfos[key] = val;
        }
    }

    public virtual void OnLogout(string r)
    {
        if (ME.isInGame && SceneM.currScene != "Login" && !SceneM.IsLoading)
        {
            Debug.Log("帐号注销了，退回到登录页面");
            ReconnectCtr.normalDisconnect = true;
            Operation.CmdLogout.Go();
        }
        else
        {
            Coroutine.DispatchService(DelayLogout());
        }
        token = string.Empty;
    }

    private IEnumerator DelayLogout()
    {
        while (SceneM.IsLoading)
        {
            yield return null;
        }
        yield return new WaitForMSeconds(100);
        Communicate.Disconnect();
    }

    public bool HasForum()
    {
        if (config == null)
        {
            return false;
        }
        if (config.ContainsKey("forum") && !string.IsNullOrEmpty(config["forum"]))
        {
            return true;
        }
        return false;
    }

    public void OpenForum()
    {
        if (!HasForum())
        {
            return;
        }
        Application.OpenURL(config["forum"]);
    }

    public Dictionary<string, string> config
    {
        get
        {
            return GetConfig(Platform());
        }
    }

    public virtual string detailId
    {
        get
        {
            string uuid = Guid.NewGuid().ToString();
            uuid = uuid.Replace("-", string.Empty);
            if (config["detail"] == "0")
            {
                return uuid;
            }
            else if (config["detail"] == "1")
            {
                return ME.serverID + "_" + uuid;
            }
            else
            {
                return string.Format("{0}_{1}_{2}", ME.serverID, string.IsNullOrEmpty(userId) ? Communicate.AccountInfo.Query("account", string.Empty) : userId, uuid);
            }
        }
    }

    public static bool is3rd
    {
        get
        {
            return false;
        }
    }

    public static  void InitConfig()
    {
        _config = IniFile.ReadWholeIni(FileUtil2.ReadFile(Application.streamingAssetsPath + "/config3rd.ini"));
    }

    private static Dictionary<string, Dictionary<string, string>> _config = null;
    public static Dictionary<string, string> GetConfig(string platform)
    {
        if (_config == null)
        {
            InitConfig();
        }
        if (!_config.ContainsKey(platform))
        {
            return null;
        }
        return _config[platform];
    }

    public virtual void OnEvent(string type, string value)
    {
#if UNITY_4_6_1 || UNITY_ANDROID
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("OnEvent", type, value);
#endif
    }

    public virtual void OnPurchase(string name, string price, string currencyType, int num)
    {
    }
}
