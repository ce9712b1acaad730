// Stand-in for OpenIAB's OnePF.OpenIAB_Android: the store names.
namespace OnePF
{
    public class OpenIAB_Android
    {
        public const string STORE_GOOGLE = "com.google.play";
    }
}
