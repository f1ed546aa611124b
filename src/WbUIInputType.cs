/// <summary>
/// Lists UI input control kinds (button, checkbox, slider), plus Unknown.
/// </summary>
public enum WbUIInputType
{
    Button,
    Checkbox,
    Slider,
    Unknown
}
