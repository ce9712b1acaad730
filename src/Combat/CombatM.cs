/*
 * Reports whether combat effects must be skipped, read straight from OptionM's flag.
 */
namespace Logic
{
    public class CombatM
    {
        // 省电模式不放特效
        public static bool ForbidEffect()
        {
            return OptionM.gappMode;
        }
    }
}
