using System;
using System.Collections.Generic;
using UnityEngine;

public class TalkingDataGA
{
    public static void OnEnd() { throw new NotImplementedException(); }
    public static void OnStart(string appID, string channelId) { throw new NotImplementedException(); }
}
