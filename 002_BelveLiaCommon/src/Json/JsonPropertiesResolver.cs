/*
 * Contract resolver that limits JSON members to public properties found by reflection, minus any
 * tagged with JsonIgnoreSerializationAttribute. Fields are never considered.
 */
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace BelveLia.Common.Json
{
    public class JsonPropertiesResolver : DefaultContractResolver
    {
        protected override List<MemberInfo> GetSerializableMembers(Type objectType)
        {
            return objectType.GetProperties().Where(pi => !Attribute.IsDefined(pi, typeof(JsonIgnoreSerializationAttribute))).ToList<MemberInfo>();
        }


    }
}
