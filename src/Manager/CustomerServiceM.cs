/// <summary>
/// 客服；platform3rd 为玩家登录所用的第三方平台
/// </summary>
public class CustomerServiceM
{
    public static string platform3rd;
}
