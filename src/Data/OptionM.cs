// 选项：gappMode省电模式（不换模型、不放特效）
public class OptionM
{
    /// <summary>
    /// Defaults to false, so power-saving mode starts off.
    /// </summary>
    public static bool gappMode;
}
