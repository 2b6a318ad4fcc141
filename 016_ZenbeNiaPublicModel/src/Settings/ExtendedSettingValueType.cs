using System;

namespace ZenbeNia.Public.Model.Settings
{
    /// <summary>
    /// Use this if the payload returned in the extended settings API needs to be cast to a specific .NET type for use, you could cast it in place, but this could be a useful pattern to have
    /// </summary>
    public enum ExtendedSettingValueType
    {
        /// <summary>
        /// If you use this type, you will need to do a nested deserialization (deserialize the object, and then deserialize the payload string into its proper type
        /// </summary>
        String, Int, Decimal,Boolean
    }
}
