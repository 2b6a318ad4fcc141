// A plain stand-in for compiling here: the Android-only members of Xamarin.Essentials (Platform.Init and the
// permission-result hand-over), which its served net build does not carry. The rest of Xamarin.Essentials comes
// from the served package.
using System;

namespace Xamarin.Essentials
{
    public static class Platform { }
}
