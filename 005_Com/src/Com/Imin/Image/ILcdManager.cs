/*
 * Wraps a Java LCD helper object so that .NET code can call its methods through JNI and so that
 * Java can call back into managed overrides. Managed calls follow one pattern. Each argument
 * becomes a JNI value, and strings, arrays and streams get temporary local references. The call is
 * dispatched through the shared _members table using a "name.signature" key. Any returned object
 * is wrapped, and the temporaries are released in a finally block. In the other direction, each
 * overridable method has a lazily cached delegate and a static n_ callback. The callback rebuilds
 * managed arguments from raw JNI handles and invokes the virtual member. Instances come from the
 * static GetInstance, because the only constructor is protected.
 */
using Android.Runtime;

namespace Com.Imin.Image
{
    /// <summary>
    /// Ties this managed type to the Java class com/imin/image/ILcdManager. DoNotGenerateAcw stops
    /// a Java callable wrapper being emitted for this type itself, so the Java class must already
    /// exist at runtime.
    /// </summary>
    [global::Android.Runtime.Register("com/imin/image/ILcdManager", DoNotGenerateAcw = true)]
    public class ILcdManager : global::Java.Lang.Object
    {
        /// <summary>
        /// Resolves and caches the Java class and its method IDs, keyed by strings such as
        /// "getFontHeight.(F)I". That key is the Java method name, a dot, and its JNI signature. A
        /// key that doesn't match a real Java method fails when it is first invoked, not at compile
        /// time.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/imin/image/ILcdManager", typeof(ILcdManager));

        /// <summary>
        /// Holds one delegate per overridable Java method, built on first request by the matching
        /// Get...Handler and reused afterwards. The third argument of each Register attribute names
        /// that handler, which ties these fields to the Java-to-managed callbacks.
        /// </summary>
        static global::System.Delegate cb_getTimeDifference;
        static global::System.Delegate cb_byte2Int_arrayB;
        static global::System.Delegate cb_getDoubleTextBitmap_Ljava_lang_String_Ljava_lang_String_;
        static global::System.Delegate cb_getFontHeight_F;
        static global::System.Delegate cb_getMinBitmap_Landroid_graphics_Bitmap_I;
        static global::System.Delegate cb_getTableBitMap_arrayLjava_lang_String_arrayI;
        static global::System.Delegate cb_getTextBitmap_Ljava_lang_String_;
        static global::System.Delegate cb_sendLCDBitmap_Landroid_graphics_Bitmap_;
        static global::System.Delegate cb_sendLCDBitmap_Ljava_io_InputStream_Ljava_io_InputStream_;
        static global::System.Delegate cb_sendLCDCommand_I;
        static global::System.Delegate cb_sendLCDDoubleString_Ljava_lang_String_Ljava_lang_String_;
        static global::System.Delegate cb_sendLCDFillString_Ljava_lang_String_IZ;
        static global::System.Delegate cb_sendLCDFillStringWithSize_Ljava_lang_String_I;
        static global::System.Delegate cb_sendLCDMinBitmap_Landroid_graphics_Bitmap_I;
        static global::System.Delegate cb_sendLCDMultiString_arrayLjava_lang_String_arrayI;
        static global::System.Delegate cb_sendLCDString_Ljava_lang_String_;
        static global::System.Delegate cb_setTextSize_I;
        static global::System.Delegate cb_setTextSizeNormal;

        /// <summary>
        /// Exposes the raw JNI class handle for code in this assembly that needs the Java class
        /// itself rather than an instance.
        /// </summary>
        internal static global::System.IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object handle. transfer states whether this wrapper takes over
        /// the reference or only borrows it. The constructor is protected, so callers obtain
        /// instances from GetInstance or from methods that return this type.
        /// </summary>
        protected ILcdManager(global::System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates the callback delegate once and caches it in cb_getTimeDifference. The
        /// _JniMarshal_PP_J shape means two pointer parameters (JNI env and this) and a long
        /// result, matching the "()J" signature.
        /// </summary>
        static global::System.Delegate GetGetTimeDifferenceHandler()
        {
            if (cb_getTimeDifference == null)
                cb_getTimeDifference = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_J(n_GetTimeDifference));
            return cb_getTimeDifference;
        }

        /// <summary>
        /// Runs when Java calls getTimeDifference on an object whose managed type overrides
        /// TimeDifference. DoNotTransfer is used because the incoming this reference belongs to the
        /// calling Java frame and must not be released here.
        /// </summary>
        static long n_GetTimeDifference(global::System.IntPtr jnienv, global::System.IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Imin.Image.ILcdManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.TimeDifference;
        }

        public virtual unsafe long TimeDifference
        {
            [global::Android.Runtime.Register("getTimeDifference", "()J", "GetGetTimeDifferenceHandler")]
            get
            {
                // Passes null for the argument pointer because "()J" takes no parameters. The J
                // return maps directly to a 64-bit long.
                return _members.InstanceMethods.InvokeVirtualInt64Method("getTimeDifference.()J", this, null);
            }
        }

        static global::System.Delegate GetByte2Int_arrayBHandler()
        {
            if (cb_byte2Int_arrayB == null)
                cb_byte2Int_arrayB = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_I(n_Byte2Int_arrayB));
            return cb_byte2Int_arrayB;
        }

        /// <summary>
        /// Converts the incoming Java byte[] into a managed copy and calls the override. It then
        /// writes the managed array back into the Java array, so changes the override made to the
        /// bytes reach the Java caller.
        /// </summary>
        static int n_Byte2Int_arrayB(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_by)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Imin.Image.ILcdManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var by = (byte[])JNIEnv.GetArray(native_by, JniHandleOwnership.DoNotTransfer, typeof(byte));
            int __ret = __this.Byte2Int(by);
            if (by != null)
                JNIEnv.CopyArray(by, native_by);
            return __ret;
        }

        /// <summary>
        /// The JNI signature "([B)I" reads as one byte-array parameter returning an int.
        /// </summary>
        [global::Android.Runtime.Register("byte2Int", "([B)I", "GetByte2Int_arrayBHandler")]
        public virtual unsafe int Byte2Int(byte[] by)
        {
            // Copies the managed bytes into a new Java array held by a local reference. For
            // example, a 4-element array becomes a 4-element Java byte[] with the same values.
            var __a = global::Android.Runtime.JNIEnv.NewArray(by);
            try
            {
                var __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue(__a);
                // The number of stackalloc slots must equal the parameter count in the signature.
                // Here that is one slot for one byte[].
                return _members.InstanceMethods.InvokeVirtualInt32Method("byte2Int.([B)I", this, __args);
            }
            finally
            {
                // Copies the Java array back over the caller's array after the call, so writes
                // made by the Java method into the array become visible to the .NET caller. When
                // by is null there is no Java array, so nothing is copied back or released.
                if (by != null)
                {
                    global::Android.Runtime.JNIEnv.CopyArray(__a, by);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(__a);
                }
                // Keeps the managed array reachable until the Java call and the copy-back have
                // finished.
                global::System.GC.KeepAlive(by);
            }
        }

        static global::System.Delegate GetGetDoubleTextBitmap_Ljava_lang_String_Ljava_lang_String_Handler()
        {
            if (cb_getDoubleTextBitmap_Ljava_lang_String_Ljava_lang_String_ == null)
                cb_getDoubleTextBitmap_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_L(n_GetDoubleTextBitmap_Ljava_lang_String_Ljava_lang_String_));
            return cb_getDoubleTextBitmap_Ljava_lang_String_Ljava_lang_String_;
        }

        /// <summary>
        /// Turns both Java strings into managed strings and passes them to the override. The
        /// resulting Bitmap wrapper is converted to a new local JNI reference, which the Java
        /// caller receives as the return value.
        /// </summary>
        static global::System.IntPtr n_GetDoubleTextBitmap_Ljava_lang_String_Ljava_lang_String_(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_text, global::System.IntPtr native_bottom)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Imin.Image.ILcdManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var text = JNIEnv.GetString(native_text, JniHandleOwnership.DoNotTransfer);
            var bottom = JNIEnv.GetString(native_bottom, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.GetDoubleTextBitmap(text, bottom));
        }

        [global::Android.Runtime.Register("getDoubleTextBitmap", "(Ljava/lang/String;Ljava/lang/String;)Landroid/graphics/Bitmap;", "GetGetDoubleTextBitmap_Ljava_lang_String_Ljava_lang_String_Handler")]
        public virtual unsafe global::Android.Graphics.Bitmap GetDoubleTextBitmap(string text, string bottom)
        {
            // Creates two temporary Java strings. Both are deleted in the finally block whether
            // the call returns or throws, so repeated calls don't exhaust the local reference
            // table.
            var __a = global::Android.Runtime.JNIEnv.NewString(text);
            var __b = global::Android.Runtime.JNIEnv.NewString(bottom);
            try
            {
                var __args = stackalloc global::Java.Interop.JniArgumentValue[2];
                __args[0] = new global::Java.Interop.JniArgumentValue(__a);
                __args[1] = new global::Java.Interop.JniArgumentValue(__b);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getDoubleTextBitmap.(Ljava/lang/String;Ljava/lang/String;)Landroid/graphics/Bitmap;", this, __args);
                // TransferLocalRef gives the returned local reference to the new Bitmap wrapper,
                // which then owns and later releases it. A null Java result yields a null managed
                // Bitmap.
                return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(__a);
                global::Android.Runtime.JNIEnv.DeleteLocalRef(__b);
            }
        }

        static global::System.Delegate GetGetFontHeight_FHandler()
        {
            if (cb_getFontHeight_F == null)
                cb_getFontHeight_F = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPF_I(n_GetFontHeight_F));
            return cb_getFontHeight_F;
        }

        /// <summary>
        /// The float crosses JNI as a primitive, so there are no references to convert or release
        /// in this callback.
        /// </summary>
        static int n_GetFontHeight_F(global::System.IntPtr jnienv, global::System.IntPtr native__this, float fontSize)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Imin.Image.ILcdManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.GetFontHeight(fontSize);
        }

        [global::Android.Runtime.Register("getFontHeight", "(F)I", "GetGetFontHeight_FHandler")]
        public virtual unsafe int GetFontHeight(float fontSize)
        {
            // A primitive float argument needs no local reference, so this method has no
            // try/finally cleanup, unlike the string and array methods.
            var __args = stackalloc global::Java.Interop.JniArgumentValue[1];
            __args[0] = new global::Java.Interop.JniArgumentValue(fontSize);
            return _members.InstanceMethods.InvokeVirtualInt32Method("getFontHeight.(F)I", this, __args);
        }

        /// <summary>
        /// The empty connector in Register means Java can't dispatch this static factory to a
        /// managed override. The Java signature takes an android.content.Context and returns this
        /// class.
        /// </summary>
        [global::Android.Runtime.Register("getInstance", "(Landroid/content/Context;)Lcom/imin/image/ILcdManager;", "")]
        public unsafe static global::Com.Imin.Image.ILcdManager GetInstance(global::Android.Content.Context context)
        {
            try
            {
                var __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                // A null context is passed to Java as a null reference rather than throwing here.
                // Any other context passes its existing handle without creating a new reference.
                __args[0] = new global::Java.Interop.JniArgumentValue((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
                // Uses StaticMethods because getInstance is called on the class, not on an
                // instance.
                var __rm = _members.StaticMethods.InvokeObjectMethod("getInstance.(Landroid/content/Context;)Lcom/imin/image/ILcdManager;", __args);
                return global::Java.Lang.Object.GetObject<global::Com.Imin.Image.ILcdManager>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Keeps the context wrapper alive until the native call returns, so its handle
                // cannot be collected mid-call.
                global::System.GC.KeepAlive(context);
            }
        }

        static global::System.Delegate GetGetMinBitmap_Landroid_graphics_Bitmap_IHandler()
        {
            if (cb_getMinBitmap_Landroid_graphics_Bitmap_I == null)
                cb_getMinBitmap_Landroid_graphics_Bitmap_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLI_L(n_GetMinBitmap_Landroid_graphics_Bitmap_I));
            return cb_getMinBitmap_Landroid_graphics_Bitmap_I;
        }

        /// <summary>
        /// Wraps the incoming Java Bitmap without taking ownership, passes the int align through
        /// unchanged, and returns the result as a new local reference for the Java caller.
        /// </summary>
        static global::System.IntPtr n_GetMinBitmap_Landroid_graphics_Bitmap_I(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_b, int align)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Imin.Image.ILcdManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var b = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap>(native_b, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.GetMinBitmap(b, align));
        }

        [global::Android.Runtime.Register("getMinBitmap", "(Landroid/graphics/Bitmap;I)Landroid/graphics/Bitmap;", "GetGetMinBitmap_Landroid_graphics_Bitmap_IHandler")]
        public virtual unsafe global::Android.Graphics.Bitmap GetMinBitmap(global::Android.Graphics.Bitmap b, int align)
        {
            try
            {
                var __args = stackalloc global::Java.Interop.JniArgumentValue[2];
                // Reuses the Bitmap's own handle (or a null reference). Because no new reference
                // is created, only a KeepAlive is needed in the finally block.
                __args[0] = new global::Java.Interop.JniArgumentValue((b == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)b).Handle);
                __args[1] = new global::Java.Interop.JniArgumentValue(align);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getMinBitmap.(Landroid/graphics/Bitmap;I)Landroid/graphics/Bitmap;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                global::System.GC.KeepAlive(b);
            }
        }

        static global::System.Delegate GetGetTableBitMap_arrayLjava_lang_String_arrayIHandler()
        {
            if (cb_getTableBitMap_arrayLjava_lang_String_arrayI == null)
                cb_getTableBitMap_arrayLjava_lang_String_arrayI = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_L(n_GetTableBitMap_arrayLjava_lang_String_arrayI));
            return cb_getTableBitMap_arrayLjava_lang_String_arrayI;
        }

        /// <summary>
        /// Copies the Java String[] and int[] into managed arrays and calls the override. The
        /// result handle is taken before the arrays are copied back, so the Java caller sees both
        /// the returned Bitmap and any changes made to the arrays.
        /// </summary>
        static global::System.IntPtr n_GetTableBitMap_arrayLjava_lang_String_arrayI(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_text, global::System.IntPtr native_align)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Imin.Image.ILcdManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var text = (string[])JNIEnv.GetArray(native_text, JniHandleOwnership.DoNotTransfer, typeof(string));
            var align = (int[])JNIEnv.GetArray(native_align, JniHandleOwnership.DoNotTransfer, typeof(int));
            global::System.IntPtr __ret = JNIEnv.ToLocalJniHandle(__this.GetTableBitMap(text, align));
            if (text != null)
                JNIEnv.CopyArray(text, native_text);
            if (align != null)
                JNIEnv.CopyArray(align, native_align);
            return __ret;
        }

        /// <summary>
        /// The signature "([Ljava/lang/String;[I)Landroid/graphics/Bitmap;" means a String array
        /// and an int array in, a Bitmap out.
        /// </summary>
        [global::Android.Runtime.Register("getTableBitMap", "([Ljava/lang/String;[I)Landroid/graphics/Bitmap;", "GetGetTableBitMap_arrayLjava_lang_String_arrayIHandler")]
        public virtual unsafe global::Android.Graphics.Bitmap GetTableBitMap(string[] text, int[] align)
        {
            // Each array gets its own Java copy. A two-entry text array with a two-entry align
            // array produces two separate Java arrays of length two. The Java method receives the
            // arrays as given, and this wrapper does not check that the two lengths match.
            var __a = global::Android.Runtime.JNIEnv.NewArray(text);
            var __b = global::Android.Runtime.JNIEnv.NewArray(align);
            try
            {
                var __args = stackalloc global::Java.Interop.JniArgumentValue[2];
                __args[0] = new global::Java.Interop.JniArgumentValue(__a);
                __args[1] = new global::Java.Interop.JniArgumentValue(__b);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getTableBitMap.([Ljava/lang/String;[I)Landroid/graphics/Bitmap;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Each array is copied back and released independently. A null text with a
                // non-null align still syncs and frees align.
                if (text != null)
                {
                    global::Android.Runtime.JNIEnv.CopyArray(__a, text);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(__a);
                }
                if (align != null)
                {
                    global::Android.Runtime.JNIEnv.CopyArray(__b, align);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(__b);
                }
                // Both arrays stay reachable until the copy-back is complete.
                global::System.GC.KeepAlive(text);
                global::System.GC.KeepAlive(align);
            }
        }

        static global::System.Delegate GetGetTextBitmap_Ljava_lang_String_Handler()
        {
            if (cb_getTextBitmap_Ljava_lang_String_ == null)
                cb_getTextBitmap_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_GetTextBitmap_Ljava_lang_String_));
            return cb_getTextBitmap_Ljava_lang_String_;
        }

        /// <summary>
        /// Converts the single Java string and returns the override's Bitmap as a local reference.
        /// A null managed result becomes a null Java reference.
        /// </summary>
        static global::System.IntPtr n_GetTextBitmap_Ljava_lang_String_(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_text)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Imin.Image.ILcdManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var text = JNIEnv.GetString(native_text, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.GetTextBitmap(text));
        }

        [global::Android.Runtime.Register("getTextBitmap", "(Ljava/lang/String;)Landroid/graphics/Bitmap;", "GetGetTextBitmap_Ljava_lang_String_Handler")]
        public virtual unsafe global::Android.Graphics.Bitmap GetTextBitmap(string text)
        {
            // The temporary Java string is freed in finally, whether or not getTextBitmap throws.
            var __a = global::Android.Runtime.JNIEnv.NewString(text);
            try
            {
                var __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue(__a);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getTextBitmap.(Ljava/lang/String;)Landroid/graphics/Bitmap;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(__a);
            }
        }

        static global::System.Delegate GetSendLCDBitmap_Landroid_graphics_Bitmap_Handler()
        {
            if (cb_sendLCDBitmap_Landroid_graphics_Bitmap_ == null)
                cb_sendLCDBitmap_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SendLCDBitmap_Landroid_graphics_Bitmap_));
            return cb_sendLCDBitmap_Landroid_graphics_Bitmap_;
        }

        /// <summary>
        /// Receives a borrowed Bitmap reference from Java. It passes the wrapper to the override
        /// and has nothing to return or release.
        /// </summary>
        static void n_SendLCDBitmap_Landroid_graphics_Bitmap_(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_pBitmap)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Imin.Image.ILcdManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var pBitmap = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap>(native_pBitmap, JniHandleOwnership.DoNotTransfer);
            __this.SendLCDBitmap(pBitmap);
        }

        [global::Android.Runtime.Register("sendLCDBitmap", "(Landroid/graphics/Bitmap;)V", "GetSendLCDBitmap_Landroid_graphics_Bitmap_Handler")]
        public virtual unsafe void SendLCDBitmap(global::Android.Graphics.Bitmap pBitmap)
        {
            try
            {
                var __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                // A null bitmap is forwarded as a null Java reference, and the Java method decides
                // how to handle it.
                __args[0] = new global::Java.Interop.JniArgumentValue((pBitmap == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)pBitmap).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("sendLCDBitmap.(Landroid/graphics/Bitmap;)V", this, __args);
            }
            finally
            {
                global::System.GC.KeepAlive(pBitmap);
            }
        }

        static global::System.Delegate GetSendLCDBitmap_Ljava_io_InputStream_Ljava_io_InputStream_Handler()
        {
            if (cb_sendLCDBitmap_Ljava_io_InputStream_Ljava_io_InputStream_ == null)
                cb_sendLCDBitmap_Ljava_io_InputStream_Ljava_io_InputStream_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_V(n_SendLCDBitmap_Ljava_io_InputStream_Ljava_io_InputStream_));
            return cb_sendLCDBitmap_Ljava_io_InputStream_Ljava_io_InputStream_;
        }

        /// <summary>
        /// Wraps each incoming Java InputStream as a .NET Stream so the managed override can read
        /// both with ordinary Stream APIs. The @ prefixes exist only because in and is are C#
        /// keywords.
        /// </summary>
        static void n_SendLCDBitmap_Ljava_io_InputStream_Ljava_io_InputStream_(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native__in, global::System.IntPtr native__is)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Imin.Image.ILcdManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var @in = InputStreamInvoker.FromJniHandle(native__in, JniHandleOwnership.DoNotTransfer);
            var @is = InputStreamInvoker.FromJniHandle(native__is, JniHandleOwnership.DoNotTransfer);
            __this.SendLCDBitmap(@in, @is);
        }

        /// <summary>
        /// Overloads SendLCDBitmap by Java signature. The Bitmap version and this two-stream
        /// version have separate keys and separate callback delegates.
        /// </summary>
        [global::Android.Runtime.Register("sendLCDBitmap", "(Ljava/io/InputStream;Ljava/io/InputStream;)V", "GetSendLCDBitmap_Ljava_io_InputStream_Ljava_io_InputStream_Handler")]
        public virtual unsafe void SendLCDBitmap(global::System.IO.Stream @in, global::System.IO.Stream @is)
        {
            // Wraps each .NET Stream in a Java InputStream held by a local reference. The Java
            // method then reads from the managed streams through those adapters.
            var __a = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle(@in);
            var __b = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle(@is);
            try
            {
                var __args = stackalloc global::Java.Interop.JniArgumentValue[2];
                __args[0] = new global::Java.Interop.JniArgumentValue(__a);
                __args[1] = new global::Java.Interop.JniArgumentValue(__b);
                _members.InstanceMethods.InvokeVirtualVoidMethod("sendLCDBitmap.(Ljava/io/InputStream;Ljava/io/InputStream;)V", this, __args);
            }
            finally
            {
                // Releases both adapter references after the call. KeepAlive keeps the underlying
                // .NET streams reachable until then, because Java may read from them during the
                // call.
                global::Android.Runtime.JNIEnv.DeleteLocalRef(__a);
                global::Android.Runtime.JNIEnv.DeleteLocalRef(__b);
                global::System.GC.KeepAlive(@in);
                global::System.GC.KeepAlive(@is);
            }
        }

        static global::System.Delegate GetSendLCDCommand_IHandler()
        {
            if (cb_sendLCDCommand_I == null)
                cb_sendLCDCommand_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SendLCDCommand_I));
            return cb_sendLCDCommand_I;
        }

        /// <summary>
        /// Forwards the raw int from Java to the override without interpreting it.
        /// </summary>
        static void n_SendLCDCommand_I(global::System.IntPtr jnienv, global::System.IntPtr native__this, int flag)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Imin.Image.ILcdManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SendLCDCommand(flag);
        }

        [global::Android.Runtime.Register("sendLCDCommand", "(I)V", "GetSendLCDCommand_IHandler")]
        public virtual unsafe void SendLCDCommand(int flag)
        {
            // The int passes unchanged as a JNI primitive. This wrapper assigns no meaning to
            // particular flag values.
            var __args = stackalloc global::Java.Interop.JniArgumentValue[1];
            __args[0] = new global::Java.Interop.JniArgumentValue(flag);
            _members.InstanceMethods.InvokeVirtualVoidMethod("sendLCDCommand.(I)V", this, __args);
        }

        static global::System.Delegate GetSendLCDDoubleString_Ljava_lang_String_Ljava_lang_String_Handler()
        {
            if (cb_sendLCDDoubleString_Ljava_lang_String_Ljava_lang_String_ == null)
                cb_sendLCDDoubleString_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_V(n_SendLCDDoubleString_Ljava_lang_String_Ljava_lang_String_));
            return cb_sendLCDDoubleString_Ljava_lang_String_Ljava_lang_String_;
        }

        /// <summary>
        /// Converts both Java strings (top then bottom, in parameter order) before calling the
        /// override. It has no return value to marshal.
        /// </summary>
        static void n_SendLCDDoubleString_Ljava_lang_String_Ljava_lang_String_(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_topText, global::System.IntPtr native_bottomText)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Imin.Image.ILcdManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var topText = JNIEnv.GetString(native_topText, JniHandleOwnership.DoNotTransfer);
            var bottomText = JNIEnv.GetString(native_bottomText, JniHandleOwnership.DoNotTransfer);
            __this.SendLCDDoubleString(topText, bottomText);
        }

        [global::Android.Runtime.Register("sendLCDDoubleString", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSendLCDDoubleString_Ljava_lang_String_Ljava_lang_String_Handler")]
        public virtual unsafe void SendLCDDoubleString(string topText, string bottomText)
        {
            // The order of __a and __b must match the Java parameter order, because JNI arguments
            // are positional.
            var __a = global::Android.Runtime.JNIEnv.NewString(topText);
            var __b = global::Android.Runtime.JNIEnv.NewString(bottomText);
            try
            {
                var __args = stackalloc global::Java.Interop.JniArgumentValue[2];
                __args[0] = new global::Java.Interop.JniArgumentValue(__a);
                __args[1] = new global::Java.Interop.JniArgumentValue(__b);
                _members.InstanceMethods.InvokeVirtualVoidMethod("sendLCDDoubleString.(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(__a);
                global::Android.Runtime.JNIEnv.DeleteLocalRef(__b);
            }
        }

        static global::System.Delegate GetSendLCDFillString_Ljava_lang_String_IZHandler()
        {
            if (cb_sendLCDFillString_Ljava_lang_String_IZ == null)
                cb_sendLCDFillString_Ljava_lang_String_IZ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLIZ_V(n_SendLCDFillString_Ljava_lang_String_IZ));
            return cb_sendLCDFillString_Ljava_lang_String_IZ;
        }

        /// <summary>
        /// The JNI boolean arrives already mapped to a C# bool, and the int size is passed through
        /// as is.
        /// </summary>
        static void n_SendLCDFillString_Ljava_lang_String_IZ(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native__string, int size, bool fill)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Imin.Image.ILcdManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var @string = JNIEnv.GetString(native__string, JniHandleOwnership.DoNotTransfer);
            __this.SendLCDFillString(@string, size, fill);
        }

        [global::Android.Runtime.Register("sendLCDFillString", "(Ljava/lang/String;IZ)V", "GetSendLCDFillString_Ljava_lang_String_IZHandler")]
        public virtual unsafe void SendLCDFillString(string @string, int size, bool fill)
        {
            var __a = global::Android.Runtime.JNIEnv.NewString(@string);
            try
            {
                // Three slots match the three parameters of "(Ljava/lang/String;IZ)V": string, int
                // (I) and boolean (Z), in that order.
                var __args = stackalloc global::Java.Interop.JniArgumentValue[3];
                __args[0] = new global::Java.Interop.JniArgumentValue(__a);
                __args[1] = new global::Java.Interop.JniArgumentValue(size);
                __args[2] = new global::Java.Interop.JniArgumentValue(fill);
                _members.InstanceMethods.InvokeVirtualVoidMethod("sendLCDFillString.(Ljava/lang/String;IZ)V", this, __args);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(__a);
            }
        }

        static global::System.Delegate GetSendLCDFillStringWithSize_Ljava_lang_String_IHandler()
        {
            if (cb_sendLCDFillStringWithSize_Ljava_lang_String_I == null)
                cb_sendLCDFillStringWithSize_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLI_V(n_SendLCDFillStringWithSize_Ljava_lang_String_I));
            return cb_sendLCDFillStringWithSize_Ljava_lang_String_I;
        }

        /// <summary>
        /// Same shape as the fill-string callback but without the boolean. That is why it uses
        /// _JniMarshal_PPLI_V (pointer, pointer, reference, int, void).
        /// </summary>
        static void n_SendLCDFillStringWithSize_Ljava_lang_String_I(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native__string, int size)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Imin.Image.ILcdManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var @string = JNIEnv.GetString(native__string, JniHandleOwnership.DoNotTransfer);
            __this.SendLCDFillStringWithSize(@string, size);
        }

        [global::Android.Runtime.Register("sendLCDFillStringWithSize", "(Ljava/lang/String;I)V", "GetSendLCDFillStringWithSize_Ljava_lang_String_IHandler")]
        public virtual unsafe void SendLCDFillStringWithSize(string @string, int size)
        {
            // Only the string needs a local reference. The int size is a primitive and needs no
            // cleanup.
            var __a = global::Android.Runtime.JNIEnv.NewString(@string);
            try
            {
                var __args = stackalloc global::Java.Interop.JniArgumentValue[2];
                __args[0] = new global::Java.Interop.JniArgumentValue(__a);
                __args[1] = new global::Java.Interop.JniArgumentValue(size);
                _members.InstanceMethods.InvokeVirtualVoidMethod("sendLCDFillStringWithSize.(Ljava/lang/String;I)V", this, __args);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(__a);
            }
        }

        static global::System.Delegate GetSendLCDMinBitmap_Landroid_graphics_Bitmap_IHandler()
        {
            if (cb_sendLCDMinBitmap_Landroid_graphics_Bitmap_I == null)
                cb_sendLCDMinBitmap_Landroid_graphics_Bitmap_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLI_V(n_SendLCDMinBitmap_Landroid_graphics_Bitmap_I));
            return cb_sendLCDMinBitmap_Landroid_graphics_Bitmap_I;
        }

        /// <summary>
        /// Passes the borrowed Bitmap wrapper and the unchanged int align to the override.
        /// </summary>
        static void n_SendLCDMinBitmap_Landroid_graphics_Bitmap_I(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_bitmap, int align)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Imin.Image.ILcdManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var bitmap = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap>(native_bitmap, JniHandleOwnership.DoNotTransfer);
            __this.SendLCDMinBitmap(bitmap, align);
        }

        [global::Android.Runtime.Register("sendLCDMinBitmap", "(Landroid/graphics/Bitmap;I)V", "GetSendLCDMinBitmap_Landroid_graphics_Bitmap_IHandler")]
        public virtual unsafe void SendLCDMinBitmap(global::Android.Graphics.Bitmap bitmap, int align)
        {
            try
            {
                var __args = stackalloc global::Java.Interop.JniArgumentValue[2];
                // Reuses the Bitmap's existing handle, so the finally block only keeps the wrapper
                // alive and deletes nothing.
                __args[0] = new global::Java.Interop.JniArgumentValue((bitmap == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)bitmap).Handle);
                __args[1] = new global::Java.Interop.JniArgumentValue(align);
                _members.InstanceMethods.InvokeVirtualVoidMethod("sendLCDMinBitmap.(Landroid/graphics/Bitmap;I)V", this, __args);
            }
            finally
            {
                global::System.GC.KeepAlive(bitmap);
            }
        }

        static global::System.Delegate GetSendLCDMultiString_arrayLjava_lang_String_arrayIHandler()
        {
            if (cb_sendLCDMultiString_arrayLjava_lang_String_arrayI == null)
                cb_sendLCDMultiString_arrayLjava_lang_String_arrayI = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_V(n_SendLCDMultiString_arrayLjava_lang_String_arrayI));
            return cb_sendLCDMultiString_arrayLjava_lang_String_arrayI;
        }

        /// <summary>
        /// Like the table-bitmap callback, converts both arrays, calls the override, and copies the
        /// managed arrays back into the Java arrays. This one returns void, so there is no result
        /// handle.
        /// </summary>
        static void n_SendLCDMultiString_arrayLjava_lang_String_arrayI(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_text, global::System.IntPtr native_align)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Imin.Image.ILcdManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var text = (string[])JNIEnv.GetArray(native_text, JniHandleOwnership.DoNotTransfer, typeof(string));
            var align = (int[])JNIEnv.GetArray(native_align, JniHandleOwnership.DoNotTransfer, typeof(int));
            __this.SendLCDMultiString(text, align);
            if (text != null)
                JNIEnv.CopyArray(text, native_text);
            if (align != null)
                JNIEnv.CopyArray(align, native_align);
        }

        [global::Android.Runtime.Register("sendLCDMultiString", "([Ljava/lang/String;[I)V", "GetSendLCDMultiString_arrayLjava_lang_String_arrayIHandler")]
        public virtual unsafe void SendLCDMultiString(string[] text, int[] align)
        {
            // Each array becomes a fresh Java copy. Any writes the Java method makes are copied
            // back into the caller's arrays in finally.
            var __a = global::Android.Runtime.JNIEnv.NewArray(text);
            var __b = global::Android.Runtime.JNIEnv.NewArray(align);
            try
            {
                var __args = stackalloc global::Java.Interop.JniArgumentValue[2];
                __args[0] = new global::Java.Interop.JniArgumentValue(__a);
                __args[1] = new global::Java.Interop.JniArgumentValue(__b);
                _members.InstanceMethods.InvokeVirtualVoidMethod("sendLCDMultiString.([Ljava/lang/String;[I)V", this, __args);
            }
            finally
            {
                // Copy-back and release are skipped separately for a null text or a null align.
                if (text != null)
                {
                    global::Android.Runtime.JNIEnv.CopyArray(__a, text);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(__a);
                }
                if (align != null)
                {
                    global::Android.Runtime.JNIEnv.CopyArray(__b, align);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(__b);
                }
                global::System.GC.KeepAlive(text);
                global::System.GC.KeepAlive(align);
            }
        }

        static global::System.Delegate GetSendLCDString_Ljava_lang_String_Handler()
        {
            if (cb_sendLCDString_Ljava_lang_String_ == null)
                cb_sendLCDString_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SendLCDString_Ljava_lang_String_));
            return cb_sendLCDString_Ljava_lang_String_;
        }

        /// <summary>
        /// The single Java string is converted to a managed string, or to null for a null
        /// reference, before the override runs.
        /// </summary>
        static void n_SendLCDString_Ljava_lang_String_(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native__string)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Imin.Image.ILcdManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var @string = JNIEnv.GetString(native__string, JniHandleOwnership.DoNotTransfer);
            __this.SendLCDString(@string);
        }

        [global::Android.Runtime.Register("sendLCDString", "(Ljava/lang/String;)V", "GetSendLCDString_Ljava_lang_String_Handler")]
        public virtual unsafe void SendLCDString(string @string)
        {
            // The temporary Java string lives only for this call and is deleted in finally.
            var __a = global::Android.Runtime.JNIEnv.NewString(@string);
            try
            {
                var __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue(__a);
                _members.InstanceMethods.InvokeVirtualVoidMethod("sendLCDString.(Ljava/lang/String;)V", this, __args);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(__a);
            }
        }

        static global::System.Delegate GetSetTextSize_IHandler()
        {
            if (cb_setTextSize_I == null)
                cb_setTextSize_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_L(n_SetTextSize_I));
            return cb_setTextSize_I;
        }

        /// <summary>
        /// Returns the override's ILcdManager result to Java as a new local reference. A null
        /// result becomes a null reference.
        /// </summary>
        static global::System.IntPtr n_SetTextSize_I(global::System.IntPtr jnienv, global::System.IntPtr native__this, int size)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Imin.Image.ILcdManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.SetTextSize(size));
        }

        [global::Android.Runtime.Register("setTextSize", "(I)Lcom/imin/image/ILcdManager;", "GetSetTextSize_IHandler")]
        public virtual unsafe global::Com.Imin.Image.ILcdManager SetTextSize(int size)
        {
            // The int size is the only argument. The return type in the signature is this Java
            // class, so the result is wrapped as an ILcdManager.
            var __args = stackalloc global::Java.Interop.JniArgumentValue[1];
            __args[0] = new global::Java.Interop.JniArgumentValue(size);
            // TransferLocalRef gives the returned reference to the resulting wrapper, so no
            // separate cleanup is needed here.
            return global::Java.Lang.Object.GetObject<global::Com.Imin.Image.ILcdManager>(_members.InstanceMethods.InvokeVirtualObjectMethod("setTextSize.(I)Lcom/imin/image/ILcdManager;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
        }

        static global::System.Delegate GetSetTextSizeNormalHandler()
        {
            if (cb_setTextSizeNormal == null)
                cb_setTextSizeNormal = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_SetTextSizeNormal));
            return cb_setTextSizeNormal;
        }

        /// <summary>
        /// Has no arguments to convert. It only wraps the override's ILcdManager result as a local
        /// reference for Java.
        /// </summary>
        static global::System.IntPtr n_SetTextSizeNormal(global::System.IntPtr jnienv, global::System.IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Imin.Image.ILcdManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.SetTextSizeNormal());
        }

        [global::Android.Runtime.Register("setTextSizeNormal", "()Lcom/imin/image/ILcdManager;", "GetSetTextSizeNormalHandler")]
        public virtual unsafe global::Com.Imin.Image.ILcdManager SetTextSizeNormal()
        {
            // Passes null for arguments because the signature "()Lcom/imin/image/ILcdManager;"
            // takes none. The returned reference is handed to the new wrapper with
            // TransferLocalRef.
            return global::Java.Lang.Object.GetObject<global::Com.Imin.Image.ILcdManager>(_members.InstanceMethods.InvokeVirtualObjectMethod("setTextSizeNormal.()Lcom/imin/image/ILcdManager;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }
    }
}
