/// <summary>
/// Two window size categories, Small (0) and Big (1), with implicit values.
/// </summary>
public enum WbUIWindowCategory
{
    Small,
    Big
}
