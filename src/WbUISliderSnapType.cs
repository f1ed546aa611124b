/// <summary>
/// Slider snapping modes; implicit values run from 0 (SnapToDefaultValue) to 3 (NoSnap).
/// </summary>
public enum WbUISliderSnapType
{
    SnapToDefaultValue,
    SnapToMultipleValues,
    SnapOnlyNearDefaultValue,
    NoSnap
}
