// Stand-in for the Java class com.unity3d.player.UnityPlayer: holds the running activity.
namespace com.unity3d.player
{
    public class UnityPlayer
    {
        public static AndroidActivity currentActivity = new AndroidActivity();
    }
}
