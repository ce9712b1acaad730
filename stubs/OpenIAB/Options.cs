// Stand-in for OpenIAB's OnePF.Options: init settings.
using System.Collections.Generic;

namespace OnePF
{
    public class Options
    {
        public Dictionary<string, string> storeKeys = new Dictionary<string, string>();
        public OptionsVerifyMode verifyMode;
    }
}
