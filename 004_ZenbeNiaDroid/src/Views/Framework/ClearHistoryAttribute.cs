/*
 * Marker attribute with no members, applied at most once per class.
 */
using System;

namespace ZenbeNia.Droid.Views.Framework
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    internal class ClearHistoryAttribute : Attribute
    {
    }
}
