using System;
using System.Collections.Generic;
using UnityEngine;

namespace OnePF
{
    public class OpenIAB_Android
    {
        public const string STORE_GOOGLE = "com.google.play";
    }
}
