/// <summary>
/// The device family where it matters for quality; Unknown sits last, and a new WbPlatform starts with it.
/// </summary>
public enum WbPlatformDetail
{
    IPhone4,
    Android,
    Unknown
}
