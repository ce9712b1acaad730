using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

/// <summary>
/// 断线重连控制；normalDisconnect 表示这次断线是正常的注销
/// </summary>
public class ReconnectCtr
{
    public static bool normalDisconnect;
}
