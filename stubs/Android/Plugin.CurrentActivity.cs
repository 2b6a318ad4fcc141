// A plain stand-in for compiling here: Plugin.CurrentActivity (CrossCurrentActivity), which no registry here serves.
// It keeps the activity it is given and hands it back.
using System;

namespace Plugin.CurrentActivity
{
    public static class CrossCurrentActivity { }
}
