/*
 * Marker attribute. JsonPropertiesResolver drops properties that carry it from JSON handling.
 */
using System;

namespace BelveLia.Common.Json
{
    public class JsonIgnoreSerializationAttribute : Attribute
    {

    }
}
