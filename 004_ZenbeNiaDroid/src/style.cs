/*
 * Declares a nested Style resource class that cannot be instantiated; its static constructor calls
 * ResourceIdManager.UpdateIdValues before first use.
 */
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace ZenbeNia.Droid
{
    public partial class Resource
    {
        public partial class Style
        {
            static Style()
            {
                ResourceIdManager.UpdateIdValues();
            }

            private Style() {}
        }
    }
}
