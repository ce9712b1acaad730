using System;
using System.Collections.Generic;
using UnityEngine;

namespace OnePF
{
    public enum OptionsVerifyMode
    {
        VERIFY_SKIP = 1,
    }
}
