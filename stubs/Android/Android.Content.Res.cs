// A plain stand-in of the Android host for compiling here: the android.content.res classes of Mono.Android.
// There is no compiled resource table here: a Resources object hands back the values put in it and, like
// Android for an unknown id, throws NotFoundException for any other id. The display is a plain 1x screen.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        readonly Dictionary<int, object> _values = new Dictionary<int, object>();

        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();
        public Configuration Configuration { get; } = new Configuration();

        public void Put(int id, object value) { lock (_values) _values[id] = value; }

        T Get<T>(int id)
        {
            lock (_values)
                if (_values.TryGetValue(id, out var v) && v is T t)
                    return t;
            throw new NotFoundException();
        }

        public bool GetBoolean(int id) => Get<bool>(id);
        public float GetDimension(int id) => Get<float>(id);
        public int GetColor(int id, Theme theme) => Get<int>(id);
        public Android.Graphics.Drawables.Drawable GetDrawable(int id, Theme theme) => Get<Android.Graphics.Drawables.Drawable>(id);
        public Android.Graphics.Drawables.Drawable GetDrawable(int id) => GetDrawable(id, null);

        public class NotFoundException : Java.Lang.Exception
        {
            public NotFoundException() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { }
        }

        public sealed class Theme : Java.Lang.Object { }
    }

    public class Configuration : Java.Lang.Object { }

    /// <summary>One colour for every state.</summary>
    public class ColorStateList : Java.Lang.Object
    {
        public ColorStateList(int[][] states, int[] colors) { States = states; Colors = colors; }
        public int[][] States { get; }
        public int[] Colors { get; }
        public int DefaultColor => Colors.Length > 0 ? Colors[0] : 0;
        public static ColorStateList ValueOf(Android.Graphics.Color color) => new ColorStateList(new[] { new int[0] }, new[] { color.ToArgb() });
    }
}
