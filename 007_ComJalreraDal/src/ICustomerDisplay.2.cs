/*
 * Drives a customer-facing display through calls on the Java object behind the interface. Text,
 * font, brightness, background and area clearing are pushed through void setter-style methods,
 * while Property and SignBoardImage read state back.
 */
using System;
using Android.Graphics;
using Android.Runtime;
using Com.Jalrera.Dal;
using Com.Jalrera.Dal.Entity;
using Java.Interop;
using Java.Lang;
using Exception = Java.Lang.Exception;

namespace Com.Jalrera.Dal 
{
    /// <summary>
    /// Binding for com/jalrera/dal/ICustomerDisplay; every member is a JNI call through
    /// ICustomerDisplayInvoker.
    /// </summary>
    [Register("com/jalrera/dal/ICustomerDisplay", "", "Com.Jalrera.Dal.ICustomerDisplayInvoker")]
    public partial interface ICustomerDisplay : IJavaObject, IDisposable, IJavaPeerable
    {
        /**
     * GetProperty
     **/
        CustomerDisplayInfo Property { [Register("getProperty", "()Lcom/jalrera/dal/entity/CustomerDisplayInfo;", "GetGetPropertyHandler:Com.Jalrera.Dal.ICustomerDisplayInvoker, ZenbeNia.Droid.JalreraBindings")] get; }

        /// <summary>
        /// This returns an android.graphics.Bitmap from Java, wrapped as a managed
        /// Android.Graphics.Bitmap.
        /// </summary>
        Bitmap SignBoardImage { [Register("getSignBoardImage", "()Landroid/graphics/Bitmap;", "GetGetSignBoardImageHandler:Com.Jalrera.Dal.ICustomerDisplayInvoker, ZenbeNia.Droid.JalreraBindings")] get; }

        /// <summary>
        /// The signature (IIII)V means four Java ints and no return value; the values are passed in
        /// the order p0 to p3.
        /// </summary>
        [Register("clear", "(IIII)V", "GetClear_IIIIHandler:Com.Jalrera.Dal.ICustomerDisplayInvoker, ZenbeNia.Droid.JalreraBindings")]
        void Clear(int p0, int p1, int p2, int p3);

        /// <summary>
        /// Two ints come first, then the Bitmap, matching (IILandroid/graphics/Bitmap;)V. The
        /// Bitmap is sent as a Java object reference, so it must be an Android.Graphics.Bitmap.
        /// </summary>
        [Register("setBackgroundImage", "(IILandroid/graphics/Bitmap;)V", "GetSetBackgroundImage_IILandroid_graphics_Bitmap_Handler:Com.Jalrera.Dal.ICustomerDisplayInvoker, ZenbeNia.Droid.JalreraBindings")]
        void SetBackgroundImage(int p0, int p1, Bitmap p2);

        [Register("setBackgroundSolid", "(I)V", "GetSetBackgroundSolid_IHandler:Com.Jalrera.Dal.ICustomerDisplayInvoker, ZenbeNia.Droid.JalreraBindings")]
        void SetBackgroundSolid(int p0);

        [Register("setBrightness", "(I)V", "GetSetBrightness_IHandler:Com.Jalrera.Dal.ICustomerDisplayInvoker, ZenbeNia.Droid.JalreraBindings")]
        void SetBrightness(int p0);

        [Register("setFont", "(II)V", "GetSetFont_IIHandler:Com.Jalrera.Dal.ICustomerDisplayInvoker, ZenbeNia.Droid.JalreraBindings")]
        void SetFont(int p0, int p1);

        /// <summary>
        /// The two C# strings are converted to java.lang.String for the call, which is why
        /// Ljava/lang/String; appears twice in the signature after the two ints.
        /// </summary>
        [Register("setText", "(IILjava/lang/String;Ljava/lang/String;)V", "GetSetText_IILjava_lang_String_Ljava_lang_String_Handler:Com.Jalrera.Dal.ICustomerDisplayInvoker, ZenbeNia.Droid.JalreraBindings")]
        void SetText(int p0, int p1, string p2, string p3);

        /// <summary>
        /// Like the other setters here, this returns void (V), so the interface reports no result
        /// back to the caller.
        /// </summary>
        [Register("startSignBoard", "(I)V", "GetStartSignBoard_IHandler:Com.Jalrera.Dal.ICustomerDisplayInvoker, ZenbeNia.Droid.JalreraBindings")]
        void StartSignBoard(int p0);
    }
}
