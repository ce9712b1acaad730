using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

namespace Logic
{
    public class ME
    {
        public static event Action eventLoginOK;
        public static string GetRid() { throw new NotImplementedException(); }
        public static bool isInGame;
        public static int serverID;
        public static Property user;
    }
}
