// Plain stand-in for the Unity engine, which is not rebuilt here.
namespace UnityEngine
{
    /// <summary>
    /// The operating system's languages that the scripts name.
    /// </summary>
    public enum SystemLanguage
    {
        Arabic,
        Chinese,
        Dutch,
        English,
        French,
        German,
        Hebrew,
        Italian,
        Japanese,
        Korean,
        Portuguese,
        Russian,
        Spanish,
        Thai,
        Turkish
    }
}
