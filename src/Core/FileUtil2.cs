using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

public class FileUtil2
{
    public static string ReadFile(string path) { throw new NotImplementedException(); }
    public static string ReadResourceFile(string path) { throw new NotImplementedException(); }
}
