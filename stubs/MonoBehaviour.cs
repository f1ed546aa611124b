// Plain stand-in for the Unity engine, which is not rebuilt here: the host calls a behaviour's methods itself.
namespace UnityEngine
{
    /// <summary>
    /// Base class of the scripts that the engine starts.
    /// </summary>
    public class MonoBehaviour
    {
    }
}
