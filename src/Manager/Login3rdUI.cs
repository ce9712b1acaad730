/// <summary>
/// 第三方登录界面；Platform 为客户端的类别，随登录请求发给服务器
/// </summary>
public class Login3rdUI
{
    public static string Platform = "android";
}
