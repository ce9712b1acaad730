/*
 * Explode keeps empty pieces, so 'a,,b' split on ',' gives three parts; Tick is scaled game time
 * in whole milliseconds.
 */
using UnityEngine;

public class GameUtil
{
    // 按分隔串切开（同PHP的explode）
    public static string[] Explode(string str, string sep)
    {
        return str.Split(new string[] { sep }, System.StringSplitOptions.None);
    }

    // 毫秒计时，走引擎时钟
    public static int Tick { get { return (int)(Time.time * 1000); } }
}
