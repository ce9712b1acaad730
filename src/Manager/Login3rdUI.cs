using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

/// <summary>
/// 第三方登录界面；Platform 为客户端的类别，随登录请求发给服务器
/// </summary>
public class Login3rdUI
{
    public static string Platform = "android";
}
