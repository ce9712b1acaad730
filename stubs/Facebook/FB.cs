using System;
using System.Collections.Generic;
using UnityEngine;

public sealed class FB
{
    public static string AccessToken { get; }
    public static bool IsLoggedIn { get; }
}
