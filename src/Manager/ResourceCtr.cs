using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

public class ResourceCtr
{
    public static void DownLoad(string path, ResourceCtr.DownLoadHook hook, ResourceCtr.PRIORITY priority = ResourceCtr.PRIORITY.NORMAL, int timeout = 0) { throw new NotImplementedException(); }
    public static void DownLoad(string path, ResourceCtr.DownLoadHook hook, ResourceCtr.DownLoadHook failHook, ResourceCtr.PRIORITY priority = ResourceCtr.PRIORITY.NORMAL) { throw new NotImplementedException(); }
    public delegate void DownLoadHook(Object ob);
    public enum PRIORITY
    {
        HIGHT = 2,
        LOW = 0,
        NORMAL = 1,
    }
}
