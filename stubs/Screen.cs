// Plain stand-in for the Unity engine, which is not rebuilt here: the host sets the screen's size.
namespace UnityEngine
{
    /// <summary>
    /// The device screen's size in pixels and its sleep timeout.
    /// </summary>
    public static class Screen
    {
        public static int width = 0;
        public static int height = 0;
        public static int sleepTimeout = 0;
    }
}
