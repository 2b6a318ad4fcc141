/*
 * Declares a SupportedOSPlatform attribute taking a platform name; Conditional("NEVER") drops
 * every use of it unless a NEVER symbol is defined.
 */
namespace System.Runtime.Versioning
{
    [global::System.Diagnostics.ConditionalAttribute("NEVER")]
    [global::System.AttributeUsageAttribute((global::System.AttributeTargets)2047, AllowMultiple = true, Inherited = false)]
    internal sealed class SupportedOSPlatformAttribute : global::System.Attribute
    {
        public SupportedOSPlatformAttribute(string platformName)
        {
        }
    }
}
