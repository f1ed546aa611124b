// Plain stand-in for the Unity engine, which is not rebuilt here: the host sets the device's memory.
namespace UnityEngine
{
    /// <summary>
    /// The device's hardware, as far as the scripts ask.
    /// </summary>
    public static class SystemInfo
    {
        public static int systemMemorySize = 0;       // in megabytes
    }
}
