// Stand-in for the Java class com.wellevel.www.Wellevel (the Appsflyer tracking calls); the JNI bridge records each call.
namespace com.wellevel.www
{
    public static class Wellevel
    {
        public static void afInit()
        {
        }

        public static void afSendTracking()
        {
        }

        public static void afSendTrackingWithEvent(string e, string v)
        {
        }
    }
}
