// A plain stand-in of the Android host for compiling here: the android.text classes of Mono.Android.
// A spannable string keeps its text and checks that a span set on it lies within it.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Text
{
    [Flags]
    public enum InputTypes
    {
        Null = 0, ClassText = 1, ClassNumber = 2, TextVariationEmailAddress = 32, TextVariationPassword = 128, TextVariationPhonetic = 192,
        NumberFlagSigned = 4096, NumberFlagDecimal = 8192, TextFlagMultiLine = 131072
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(Java.Lang.ICharSequence text, int start, int before, int after) { }
    }

    [Flags]
    public enum SpanTypes { ExclusiveExclusive = 33 }

    public interface ISpannable : Java.Lang.ICharSequence { }

    public class SpannableString : Java.Lang.Object, ISpannable
    {
        readonly string _text;

        public SpannableString(string source) { _text = source; }
        public override string ToString() => _text;

        public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags)
        {
            if (start < 0 || end > _text.Length || start > end)
                throw new Java.Lang.IndexOutOfBoundsException();
        }
    }
}
