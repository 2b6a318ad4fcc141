using System.Xml.Serialization;

namespace ZenbeNia.Public.Model
{
    /// <summary>
    /// Values are implicit, so Production is 0 and is also what an unset field holds. Reordering
    /// members changes which environment a stored value names.
    /// </summary>
    public enum SystemEnvironment
    {
        /// <summary>
        /// Actual production system.
        /// </summary>
        Production,

        /// <summary>
        /// This is the hosted, internal dev enviro
        /// </summary>
        Development,

        /// <summary>
        /// This is if the cloud based service is running directly off the IDE, no
        /// Visual Studio debugger attached.
        /// </summary>
        Test,

        /// <summary>
        /// This is if the cloud based service is running directly off the IDE, with Visual
        /// Studio debugger attached.
        /// </summary>
        Local
    }
}
