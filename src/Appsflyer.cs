/*
 * Wraps static calls into an Android Java class. Each method creates the shared agent handle on
 * first use and then invokes one named static method. Any exception is swallowed, so a failure
 * never reaches callers.
 */
using UnityEngine;

public class Appsflyer
{

    private static AndroidJavaClass agent;

    private static string JAVA_CLASS = "com.wellevel.www.Wellevel";

    public static void Init()
    {
        try
        {
            if (agent == null)
            {
                agent = new AndroidJavaClass(JAVA_CLASS);
            }
            agent.CallStatic("afInit");
        }
        catch
        {
        }
    }

    public static void SendTracking()
    {
        try
        {
            if (agent == null)
            {
                agent = new AndroidJavaClass(JAVA_CLASS);
            }
            agent.CallStatic("afSendTracking");
        }
        catch
        {
        }
    }

    public static void SendTrackingWithEvent(string e, string v)
    {
        try
        {
            if (agent == null)
            {
                agent = new AndroidJavaClass(JAVA_CLASS);
            }
            // e and v are passed to the Java method as its two arguments, in that order.
            agent.CallStatic("afSendTrackingWithEvent", e, v);
        }
        catch
        {
        }
    }
}
