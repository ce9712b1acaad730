using System;
using System.Collections.Generic;
using UnityEngine;

namespace OnePF
{
    public class Options
    {
        public Options() { throw new NotImplementedException(); }
        public Dictionary<string, string> storeKeys;
        public OptionsVerifyMode verifyMode;
    }
}
