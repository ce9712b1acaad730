using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Logic;
using Logic.LPC;
using Object = UnityEngine.Object;

namespace Logic
{
    public class Communicate
    {
        public static Connector AAAConnector;
        public static Dbase AccountInfo;
        public static void Disconnect() { throw new NotImplementedException(); }
        public static Connector GSConnector;
        public static bool IsConnected() { throw new NotImplementedException(); }
    }
}
