/// <summary>
/// Vehicle kinds, from Truck (0) through Static (4), with implicit enum values.
/// </summary>
public enum WbVehicleType
{
    Truck,
    Roller,
    Forklift,
    TrackDrive,
    Static
}
