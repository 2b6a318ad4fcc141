/*
 * Exposes a Java rectangle object holding four ints (height, width, x and y) to C#, with each
 * accessor forwarding through JNI to the matching Java getter or setter via the shared _members
 * table. Calls also run the other way: for each Java method, a lazily created delegate wraps a
 * static n_ method, which finds the managed peer for the Java handle and calls the virtual C#
 * member, so an override in a C# subclass answers calls made from Java. The _members table, keyed
 * by the JNI class name, is shared by all instances and supplies the class reference, method
 * lookups and instance creation. An instance is either built by a public constructor, which
 * creates the Java object, or wrapped around an existing Java reference by the protected
 * constructor.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Jalrera.Dal.Entity
{
    [global::Android.Runtime.Register ("com/jalrera/dal/entity/FaceRectangle", DoNotGenerateAcw=true)]
    public class FaceRectangle : global::Java.Lang.Object {

                /// <summary>
                /// Cached delegate for Java calls to getHeight; null until GetGetHeightHandler
                /// first runs, then reused for every later request.
                /// </summary>
                static Delegate? cb_getHeight;

        public virtual unsafe int Height {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='FaceRectangle']/method[@name='getHeight' and count(parameter)=0]"
            [Android.Runtime.Register ("getHeight", "()I", "GetGetHeightHandler")]
            get {
                // The key is the Java method name followed by its JNI signature, here no arguments
                // and an int (I) result; _members resolves the method from this string, so it must
                // match the Java method exactly.
                const string __id = "getHeight.()I";

                // Calls getHeight on the wrapped Java object, with null meaning no arguments; the
                // value is read from the Java side each time, not from any managed field.
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                return __rm;
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='FaceRectangle']/method[@name='setHeight' and count(parameter)=1 and parameter[1][@type='int']]"
            [Android.Runtime.Register ("setHeight", "(I)V", "GetSetHeight_IHandler")]
            set {
                const string __id = "setHeight.(I)V";

                // One-slot argument buffer on the stack, matching the single int in the (I)V
                // signature; it lives only for this call.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
        }

        /// <summary>
        /// Named in the Register attribute on the getter, so the runtime asks for it when a Java
        /// subclass's getHeight must reach managed code; the wrapper delegate is built on the first
        /// call and the same one is returned afterward.
        /// </summary>
        static Delegate GetGetHeightHandler ()
        {
            if (cb_getHeight is null)
                cb_getHeight = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetHeight));
            return cb_getHeight;
        }

        /// <summary>
        /// Entry point for Java calls to getHeight: jnienv is the JNI environment and native__this
        /// the Java object's handle. GetObject with DoNotTransfer finds or makes the managed peer
        /// without taking over the caller's reference, then the virtual Height getter runs, so a C#
        /// override supplies the value.
        /// </summary>
        private static int n_GetHeight (nint jnienv, nint native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.FaceRectangle> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            return __this.Height;
        }

        static Delegate? cb_setHeight_I;

        static Delegate GetSetHeight_IHandler ()
        {
            if (cb_setHeight_I is null)
                cb_setHeight_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetHeight_I));
            return cb_setHeight_I;
        }

        /// <summary>
        /// Java-side entry for setHeight; the int is handed to the virtual Height setter on the
        /// managed peer, so a C# override sees values written from Java.
        /// </summary>
        private static void n_SetHeight_I (nint jnienv, nint native__this, int height)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.FaceRectangle> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.Height = height;
        }

        static Delegate? cb_getWidth;

        /// <summary>
        /// Follows the same path as Height: the getter calls Java getWidth with no arguments and
        /// the setter calls setWidth with one int.
        /// </summary>
        public virtual unsafe int Width {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='FaceRectangle']/method[@name='getWidth' and count(parameter)=0]"
            [Android.Runtime.Register ("getWidth", "()I", "GetGetWidthHandler")]
            get {
                const string __id = "getWidth.()I";

                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                return __rm;
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='FaceRectangle']/method[@name='setWidth' and count(parameter)=1 and parameter[1][@type='int']]"
            [Android.Runtime.Register ("setWidth", "(I)V", "GetSetWidth_IHandler")]
            set {
                const string __id = "setWidth.(I)V";

                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
        }

        static Delegate GetGetWidthHandler ()
        {
            if (cb_getWidth is null)
                cb_getWidth = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetWidth));
            return cb_getWidth;
        }

        /// <summary>
        /// Java-side entry for getWidth; returns whatever the virtual Width getter of the managed
        /// peer yields.
        /// </summary>
        private static int n_GetWidth (nint jnienv, nint native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.FaceRectangle> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            return __this.Width;
        }

        static Delegate? cb_setWidth_I;

        static Delegate GetSetWidth_IHandler ()
        {
            if (cb_setWidth_I is null)
                cb_setWidth_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetWidth_I));
            return cb_setWidth_I;
        }

        private static void n_SetWidth_I (nint jnienv, nint native__this, int width)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.FaceRectangle> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.Width = width;
        }

        static Delegate? cb_getX;

        /// <summary>
        /// X is bound as a pair of methods rather than a property, but dispatches the same way:
        /// this calls Java getX with no arguments and returns its int.
        /// </summary>
        [Android.Runtime.Register ("getX", "()I", "GetGetXHandler")]
        public virtual unsafe int GetX ()
        {
            const string __id = "getX.()I";

            var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
            return __rm;
        }

        static Delegate GetGetXHandler ()
        {
            if (cb_getX is null)
                cb_getX = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetX));
            return cb_getX;
        }

        /// <summary>
        /// Java-side entry for getX, routed to the virtual GetX so an override answers it.
        /// </summary>
        private static int n_GetX (nint jnienv, nint native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.FaceRectangle> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            return __this.GetX ();
        }

        static Delegate? cb_getY;

        /// <summary>
        /// Same as GetX, calling Java getY.
        /// </summary>
        [Android.Runtime.Register ("getY", "()I", "GetGetYHandler")]
        public virtual unsafe int GetY ()
        {
            const string __id = "getY.()I";

            var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
            return __rm;
        }

        static Delegate GetGetYHandler ()
        {
            if (cb_getY is null)
                cb_getY = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetY));
            return cb_getY;
        }

        private static int n_GetY (nint jnienv, nint native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.FaceRectangle> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            return __this.GetY ();
        }

        static Delegate? cb_setX_I;

        /// <summary>
        /// Passes x as the only JNI argument to setX; the (I)V signature means one int in and no
        /// result.
        /// </summary>
        [Android.Runtime.Register ("setX", "(I)V", "GetSetX_IHandler")]
        public virtual unsafe void SetX (int x)
        {
            const string __id = "setX.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (x);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        static Delegate GetSetX_IHandler ()
        {
            if (cb_setX_I is null)
                cb_setX_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetX_I));
            return cb_setX_I;
        }

        /// <summary>
        /// Java-side entry for setX; forwards the int to the virtual SetX on the managed peer.
        /// </summary>
        private static void n_SetX_I (nint jnienv, nint native__this, int x)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.FaceRectangle> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.SetX (x);
        }

        static Delegate? cb_setY_I;

        /// <summary>
        /// Same as SetX, calling Java setY with y.
        /// </summary>
        [Android.Runtime.Register ("setY", "(I)V", "GetSetY_IHandler")]
        public virtual unsafe void SetY (int y)
        {
            const string __id = "setY.(I)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (y);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        static Delegate GetSetY_IHandler ()
        {
            if (cb_setY_I is null)
                cb_setY_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetY_I));
            return cb_setY_I;
        }

        private static void n_SetY_I (nint jnienv, nint native__this, int y)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.FaceRectangle> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.SetY (y);
        }

        /// <summary>
        /// JNI handle of the Java class, read from the shared _members table rather than looked up
        /// on each call.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Wraps an existing Java object: javaReference is its handle and transfer tells the base
        /// class whether to take over that reference or leave it with the caller.
        /// </summary>
        protected FaceRectangle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// One table per type that ties this C# type to the Java class by its JNI name; every call,
        /// constructor and class handle above reads from it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/FaceRectangle", typeof (FaceRectangle));

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType give the base runtime this binding's own Java class and
        /// C# type, which it uses to tell this exact type apart from a C# subclass of it.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='FaceRectangle']/constructor[@name='FaceRectangle' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe FaceRectangle () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The base constructor ran with a zero handle; a non-zero handle here means a Java
            // object is already tied to this instance, so a second one must not be created.
            if (Handle != IntPtr.Zero)
                return;

            const string __id = "()V";

            // StartCreateInstance makes the Java object for the runtime type, which may be a C#
            // subclass. SetHandle with TransferLocalRef then gives this instance ownership of the
            // returned reference, and FinishCreateInstance completes construction, so these three
            // steps must stay in this order.
            var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
            SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (__id, this, null);
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='FaceRectangle']/constructor[@name='FaceRectangle' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
        [Register (".ctor", "(IIII)V", "")]
        public unsafe FaceRectangle (int height, int width, int x, int y) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            const string __id = "(IIII)V";

            // Four slots in (IIII)V order, height, width, x, y: new FaceRectangle(10, 20, 3, 4)
            // reaches Java as height 10, width 20, x 3, y 4, and swapping two slots would swap
            // those fields on the Java side.
            JniArgumentValue* __args = stackalloc JniArgumentValue [4];
            __args [0] = new JniArgumentValue (height);
            __args [1] = new JniArgumentValue (width);
            __args [2] = new JniArgumentValue (x);
            __args [3] = new JniArgumentValue (y);
            var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
            SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
        }
    }
}
