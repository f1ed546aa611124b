/// <summary>
/// Options are numbered from 1, so unknown is 5 and the default 0 names no member.
/// </summary>
public enum WbVehicleDetailsScreenOptionType
{
    buyFullVersion = 1,
    buyCoins,
    purchaseVehicle,
    ownVehicle,
    unknown
}
