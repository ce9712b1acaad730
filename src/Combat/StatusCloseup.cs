// 状态特写是否在播
public class StatusCloseup
{
    /// <summary>
    /// Shared static flag, false until something sets it.
    /// </summary>
    public static bool IsPlaying;
}
