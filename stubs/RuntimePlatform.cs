// Plain stand-in for the Unity engine, which is not rebuilt here.
namespace UnityEngine
{
    /// <summary>
    /// The platforms that the scripts ask for, and LinuxPlayer, this machine's, which they don't support.
    /// </summary>
    public enum RuntimePlatform
    {
        OSXEditor,
        OSXPlayer,
        WindowsPlayer,
        WindowsEditor,
        IPhonePlayer,
        Android,
        LinuxPlayer
    }
}
