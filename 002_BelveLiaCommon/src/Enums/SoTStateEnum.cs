/*
 * Game states numbered from zero in declared order. Undefined is the default, and no string
 * converter is attached.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace BelveLia.Common.Enums
{
    public enum SoTStateEnum
    {
        Undefined,
        Closed,
        Starded,
        Initializing,
        InMainMenu,
        InGame,
        MainMenuNotLoaded,
        Corrupted,
    }
}
