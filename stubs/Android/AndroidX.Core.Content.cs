// A plain stand-in of the Android host for compiling here: AndroidX Core's androidx.core.content classes,
// reading through the context's resources.
using System;
using Android.Content;

namespace AndroidX.Core.Content
{
    public class ContextCompat : Java.Lang.Object
    {
        public static int GetColor(Context context, int id) => context.Resources.GetColor(id, null);
        public static Android.Graphics.Drawables.Drawable GetDrawable(Context context, int id) => context.Resources.GetDrawable(id, null);
        public static Android.Content.Res.ColorStateList GetColorStateList(Context context, int id) => Android.Content.Res.ColorStateList.ValueOf(new Android.Graphics.Color(GetColor(context, id)));
    }
}
