// 启动游戏：只做引擎的那部分——像 Unity 载入第 0 个场景那样建出挂着 GameInitCtr 的物体，
// 然后按真实时钟逐帧运行，直到游戏退出（最多运行 maxSeconds 秒）
using UnityEngine;

class Program
{
    static void Main(string[] args)
    {
        // With no argument the run is capped at 30 seconds; a non-numeric first argument makes
        // int.Parse throw.
        int maxSeconds = args.Length > 0 ? int.Parse(args[0]) : 30;
        new GameObject("GameInit").AddComponent<GameInitCtr>();
        // The cap in seconds becomes a frame count by dividing by the fixed step length and
        // truncating.
        bool quit = PlayerLoop.RunUntilQuit(true, (int)(maxSeconds / PlayerLoop.FixedStep));
        System.Console.WriteLine(quit ? "[example] 游戏已退出" : "[example] 运行满 " + maxSeconds + " 秒，结束");
    }
}
