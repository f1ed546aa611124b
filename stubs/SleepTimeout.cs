// Plain stand-in for the Unity engine, which is not rebuilt here.
namespace UnityEngine
{
    /// <summary>
    /// Values for Screen.sleepTimeout.
    /// </summary>
    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }
}
