/// <summary>
/// 默认的资源解析器：不做解析
/// </summary>
public class DefaultParser
{
}
