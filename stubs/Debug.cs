// Plain stand-in for the Unity engine, which is not rebuilt here: the log goes to standard error.
using System;

namespace UnityEngine
{
    /// <summary>
    /// The engine's log.
    /// </summary>
    public static class Debug
    {
        public static void LogError(object message) {
            Console.Error.WriteLine(message);
        }
    }
}
