// Stand-in for UnityEngine.QualitySettings: Unity's default quality levels, "Good" selected.
namespace UnityEngine
{
    public sealed class QualitySettings
    {
        internal static int level = 3;

        public static string[] names { get { return new string[] { "Fastest", "Fast", "Simple", "Good", "Beautiful", "Fantastic" }; } }

        public static int GetQualityLevel()
        {
            return level;
        }

        public static void SetQualityLevel(int index)
        {
            level = index;
        }
    }
}
