// Stand-in for the TalkingData game analytics SDK (TalkingDataGA): records session starts and ends in calls.
using System.Collections.Generic;

public class TalkingDataGA
{
    public static List<string> calls = new List<string>();

    public static void OnStart(string appID, string channelId)
    {
        calls.Add("OnStart " + appID + " " + channelId);
    }

    public static void OnEnd()
    {
        calls.Add("OnEnd");
    }
}
