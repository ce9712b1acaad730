// Stand-in for UnityEngine.Screen: the device screen's settings.
namespace UnityEngine
{
    public sealed class Screen
    {
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
    }
}
