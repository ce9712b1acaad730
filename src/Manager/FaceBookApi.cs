/*
 * Keeps the most recently awakened FaceBookApi component in a static instance, and copies the
 * SDK's user fields into it after a successful login.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Facebook 接口：登录成功后 userInfo 填入用户的资料（含 "id"）
/// </summary>
public class FaceBookApi : MonoBehaviour
{
    public static FaceBookApi instance;
    public Dictionary<string, object> userInfo = new Dictionary<string, object>();

    void Awake()
    {
        instance = this;
    }

    public static void Login()
    {
        FB.Login(delegate(bool ok)
        {
            if (ok && instance != null)
            {
                // A new dictionary is built, so the previous userInfo is replaced rather than
                // merged; a failed login or a missing instance leaves it unchanged.
                instance.userInfo = new Dictionary<string, object>(FB.UserFields);
            }
        });
    }
}
