/// <summary>
/// The platform and device that setDataPath found; a new one knows neither.
/// </summary>
public class WbPlatform {

    public WbPlatformMain platformMain = WbPlatformMain.Unknown;
    public WbPlatformDetail platformDetail = WbPlatformDetail.Unknown;
    public bool isMobile = false;
    public bool isPhone = false;
}
