/*
 * Binds the Java nested callback interface IWifiProbe$ProbeListener, which IWifiProbe.Start
 * accepts, with handlers on IWifiProbeProbeListenerInvoker for its three methods.
 */
using System;

using Android.Runtime;

namespace Com.Jalrera.Dal
{
    [Register("com/jalrera/dal/IWifiProbe$ProbeListener", "", "Com.Jalrera.Dal.IWifiProbeProbeListenerInvoker")]
    public interface IWifiProbeProbeListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// onFailure receives a single Java int.
        /// </summary>
        [global::Android.Runtime.Register("onFailure", "(I)V", "GetOnFailure_IHandler:Com.Jalrera.Dal.IWifiProbeProbeListenerInvoker, ZenbeNia.Droid.JalreraBindings")]
        void OnFailure (int p0);

        [global::Android.Runtime.Register("onFinish", "()V", "GetOnFinishHandler:Com.Jalrera.Dal.IWifiProbeProbeListenerInvoker, ZenbeNia.Droid.JalreraBindings")]
        void OnFinish ();

        /// <summary>
        /// Two java.lang.String arguments arrive as C# strings in Java's order.
        /// </summary>
        [global::Android.Runtime.Register("onProbeItem", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOnProbeItem_Ljava_lang_String_Ljava_lang_String_Handler:Com.Jalrera.Dal.IWifiProbeProbeListenerInvoker, ZenbeNia.Droid.JalreraBindings")]
        void OnProbeItem (string p0, string p1);
    }
}
