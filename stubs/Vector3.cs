// Plain stand-in for the Unity engine, which is not rebuilt here.
namespace UnityEngine
{
    /// <summary>
    /// A point or direction in 3D space.
    /// </summary>
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;
    }
}
