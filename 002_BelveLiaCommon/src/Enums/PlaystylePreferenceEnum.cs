/*
 * Playstyle choices. Anything is zero, so unset values default to it.
 */
namespace BelveLia.Common.Enums
{
    public enum PlaystylePreferenceEnum
    {
        Anything,
        FotD,
        WorldEvents,
        GoldHoarders,
        OrderOfSouls,
        MerchantAlliance,
        AthenasFortune,
        Fishing
    }
}
