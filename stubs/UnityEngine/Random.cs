// Stand-in for UnityEngine.Random.
namespace UnityEngine
{
    public sealed class Random
    {
        static System.Random rng = new System.Random();

        public static int seed { set { rng = new System.Random(value); } }

        // [min, max)，与 Unity 的整数版本一样；min >= max 时返回 min
        public static int Range(int min, int max)
        {
            return min < max ? rng.Next(min, max) : min;
        }
    }
}
