// Stand-in for the Chartboost ad SDK: records Init/Start/Stop/Destroy in calls.
using System.Collections.Generic;

public class Chartboost
{
    public static List<string> calls = new List<string>();

    public static void Init()
    {
        calls.Add("Init");
    }

    public static void Start()
    {
        calls.Add("Start");
    }

    public static void Stop()
    {
        calls.Add("Stop");
    }

    public static void Destroy()
    {
        calls.Add("Destroy");
    }
}
