/*
 * Lists account plans. Undefined is zero, so it is the default for unset values.
 */
namespace BelveLia.Common.Enums
{
    public enum BelveLiaPlanEnum
    {
        Undefined,
        Free,
        Legendary,
        Supporter
    }
}
