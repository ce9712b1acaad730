// Stand-in for UnityEngine.Time: the game clock, advanced by the player loop on a fixed step.
namespace UnityEngine
{
    public sealed class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get; internal set; }
    }
}
