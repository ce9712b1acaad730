// Stand-in for OpenIAB's OnePF.OptionsVerifyMode: how purchases are verified on the device.
namespace OnePF
{
    public enum OptionsVerifyMode
    {
        VERIFY_SKIP = 1,
    }
}
