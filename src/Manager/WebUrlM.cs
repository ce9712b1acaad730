/// <summary>
/// 网页版（QQ）的地址参数
/// </summary>
public class WebUrlM
{
    // 页面所在的平台，决定进入哪个论坛
    public static string platform2;
}
