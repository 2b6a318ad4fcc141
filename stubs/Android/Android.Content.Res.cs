// A plain stand-in of the Android host for compiling here: the android.content.res classes of Mono.Android.
// There is no compiled resource table here: like Android for an unknown id, a Resources object throws
// NotFoundException for every id. The display is a plain 1x screen.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();

        T Get<T>(int id) => throw new NotFoundException();

        public bool GetBoolean(int id) => Get<bool>(id);
        public float GetDimension(int id) => Get<float>(id);
        public int GetColor(int id, Theme theme) => Get<int>(id);
        public Android.Graphics.Drawables.Drawable GetDrawable(int id, Theme theme) => Get<Android.Graphics.Drawables.Drawable>(id);

        public class NotFoundException : Java.Lang.Exception
        {
            public NotFoundException() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { }
        }

        public sealed class Theme : Java.Lang.Object { }
    }

    /// <summary>One colour for every state.</summary>
    public class ColorStateList : Java.Lang.Object
    {
        public ColorStateList(int[][] states, int[] colors) { }
        public static ColorStateList ValueOf(Android.Graphics.Color color) => new ColorStateList(new[] { new int[0] }, new[] { color.ToArgb() });
    }
}
