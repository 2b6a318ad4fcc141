// A plain stand-in of the Android host for compiling here: the android.text classes of Mono.Android.
using System;
using Android.Runtime;

namespace Android.Text
{
    [Flags]
    public enum InputTypes { Null = 0, ClassText = 1, ClassNumber = 2, ClassPhone = 3, ClassDatetime = 4, NumberFlagSigned = 4096, NumberFlagDecimal = 8192, TextVariationPassword = 128, TextVariationEmailAddress = 32 }

    public class TextChangedEventArgs : EventArgs { }
    public class AfterTextChangedEventArgs : EventArgs { }

    public interface ISpannable : IJavaObject { }
    public class SpannableString : Java.Lang.Object, ISpannable
    {
        public SpannableString(string source) { Source = source; }
        public string Source { get; }
    }
    public enum SpanTypes { ExclusiveExclusive = 33 }
}
