/*
 * Reports analytics whenever login succeeds. Awake subscribes through Scheduler.Call, which logs
 * exceptions instead of throwing, and OnDestroy unsubscribes. Each login reports a login step and
 * a tracking event. It then restarts a Timer created with 180, and that timer's task reports an
 * online step, but only while the player is still in game.
 */
using UnityEngine;
using Logic;
using Client;


public class ADSupport : MonoBehaviour
{
    void Awake()
    {
        Scheduler.Call(delegate
        {
            ME.eventLoginOK += OnLoginOK;
        });
    }

    void OnDestroy()
    {
        ME.eventLoginOK -= OnLoginOK;
    }

    void OnLoginOK()
    {
        ActivateAD("LoginSuccess", ME.serverID.ToString(), Communicate.AccountInfo.Query("account", string.Empty), ME.user.GetRid());
        TrackEvent("login", "", "");

        // Removing any timer already registered under this name before creating a new one means a
        // repeat login restarts the count.
        Timer.Delete("onlineTimeCheck");
        new Timer("onlineTimeCheck", 180, new Task(delegate(object para, object[] list)
        {
            Scheduler.Call(delegate
            {
                if (!ME.isInGame)
                {
                    return;
                }
                ActivateAD("Online180", ME.serverID.ToString(), Communicate.AccountInfo.Query("account", string.Empty), ME.user.GetRid());
            });
        }));
    }

    public static void ActivateAD(string step, string serverID, string account, string rid)
    {
    }

    public static void TrackEvent(string trackEvent, string withValue, string desc)
    {
        Appsflyer.SendTrackingWithEvent(trackEvent,withValue);
    }
}
