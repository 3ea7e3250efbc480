// Stand-in for Unity's Screen and SleepTimeout: a 1280x720 screen (settable) and the sleep setting.
namespace UnityEngine
{
    public static class Screen
    {
        static Screen()
        {
            width = 1280;
            height = 720;
            sleepTimeout = SleepTimeout.SystemSetting;
        }

        public static int width { get; set; }
        public static int height { get; set; }
        public static int sleepTimeout { get; set; }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }
}
