// 战斗加速倍数
public class CombatSpeedup
{
    /// <summary>
    /// Shared static multiplier that starts at normal speed, 1.
    /// </summary>
    public static float curr = 1f;
}
