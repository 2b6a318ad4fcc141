/*
 * Declares the managed side of two Java interfaces: a key and PIN-block surface, and a listener
 * that receives key events during PIN input. Each member's Register attribute pairs a Java method
 * name and JNI signature with a connector string. That string names a static handler getter on an
 * invoker type in the bindings assembly, and the runtime finds the Java method by that name and
 * signature. Java bytes appear as sbyte and Java byte arrays as byte[], so the C# parameter order
 * must follow the signature exactly.
 */
using Android.Runtime;

namespace Com.Jalrera.Dal
{

    /// <summary>
    /// Binds the Java interface com/jalrera/dal/IPedNp; calls from managed code go through
    /// IPedNpInvoker, named in the third Register argument, which must stay in step with the
    /// interface.
    /// </summary>
    [Register("com/jalrera/dal/IPedNp", "", "Com.Jalrera.Dal.IPedNpInvoker")]
    public interface IPedNp : IJavaObject, global::Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// ObsoleteAttribute gives every C# caller a build warning. The signature (BBBB[B[B[BB)V
        /// reads as four bytes, three byte arrays and one byte, returning void, and the eight C#
        /// parameters follow that order.
        /// </summary>
        [global::System.ObsoleteAttribute(@"deprecated")]
        [global::Android.Runtime.Register("asDeriveKey", "(BBBB[B[B[BB)V", "GetAsDeriveKey_BBBBarrayBarrayBarrayBBHandler:Com.Jalrera.Dal.IPedNpInvoker, ZenbeNia.Droid.JalreraBindings")]
        void AsDeriveKey(sbyte p0, sbyte p1, sbyte p2, sbyte p3, byte[] p4, byte[] p5, byte[] p6, sbyte p7);

        /// <summary>
        /// Same JNI signature as AsDeriveKey, so only the Java name tells them apart; swapping the
        /// two Register names would send each call to the other method with no type error.
        /// </summary>
        [global::System.ObsoleteAttribute(@"deprecated")]
        [global::Android.Runtime.Register("asLoadKEK", "(BBBB[B[B[BB)V", "GetAsLoadKEK_BBBBarrayBarrayBarrayBBHandler:Com.Jalrera.Dal.IPedNpInvoker, ZenbeNia.Droid.JalreraBindings")]
        void AsLoadKEK(sbyte p0, sbyte p1, sbyte p2, sbyte p3, byte[] p4, byte[] p5, byte[] p6, sbyte p7);

        /// <summary>
        /// (BB[BB)[B: two bytes, a byte array and a byte go in, and a Java byte array comes back as
        /// byte[].
        /// </summary>
        [global::System.ObsoleteAttribute(@"deprecated")]
        [global::Android.Runtime.Register("asLoadKeyAsym", "(BB[BB)[B", "GetAsLoadKeyAsym_BBarrayBBHandler:Com.Jalrera.Dal.IPedNpInvoker, ZenbeNia.Droid.JalreraBindings")]
        byte[] AsLoadKeyAsym(sbyte p0, sbyte p1, byte[] p2, sbyte p3);

        /// <summary>
        /// (BBBB)V: four bytes in, nothing returned; like the three members above it, it is marked
        /// obsolete.
        /// </summary>
        [global::System.ObsoleteAttribute(@"deprecated")]
        [global::Android.Runtime.Register("asRollKeys", "(BBBB)V", "GetAsRollKeys_BBBBHandler:Com.Jalrera.Dal.IPedNpInvoker, ZenbeNia.Droid.JalreraBindings")]
        void AsRollKeys(sbyte p0, sbyte p1, sbyte p2, sbyte p3);

        /// <summary>
        /// (B[BBB[BB)[B: byte, array, byte, byte, array, byte, returning a byte array; the
        /// connector name spells the same sequence, so changing parameters means changing both
        /// strings.
        /// </summary>
        [global::Android.Runtime.Register("convertPinBlock", "(B[BBB[BB)[B", "GetConvertPinBlock_BarrayBBBarrayBBHandler:Com.Jalrera.Dal.IPedNpInvoker, ZenbeNia.Droid.JalreraBindings")]
        byte[] ConvertPinBlock(sbyte p0, byte[] p1, sbyte p2, sbyte p3, byte[] p4, sbyte p5);

        /// <summary>
        /// ()Z returns a Java boolean as bool; IPedTrSys.Erase has the same Java name but ()V and
        /// returns nothing.
        /// </summary>
        [global::Android.Runtime.Register("erase", "()Z", "GetEraseHandler:Com.Jalrera.Dal.IPedNpInvoker, ZenbeNia.Droid.JalreraBindings")]
        bool Erase();

        /// <summary>
        /// Object types are written as L, class path and semicolon; string maps to
        /// java/lang/String, then two ints follow. In the connector, slashes and semicolons become
        /// underscores.
        /// </summary>
        [global::Android.Runtime.Register("exportKey", "(Lcom/jalrera/dal/entity/RSAKeyInfo;Ljava/lang/String;II)[B", "GetExportKey_Lcom_jalrera_dal_entity_RSAKeyInfo_Ljava_lang_String_IIHandler:Com.Jalrera.Dal.IPedNpInvoker, ZenbeNia.Droid.JalreraBindings")]
        byte[] ExportKey(global::Com.Jalrera.Dal.Entity.RSAKeyInfo p0, string p1, int p2, int p3);

        [global::Android.Runtime.Register("exportKeyEncByRsa", "(IIIB)[B", "GetExportKeyEncByRsa_IIIBHandler:Com.Jalrera.Dal.IPedNpInvoker, ZenbeNia.Droid.JalreraBindings")]
        byte[] ExportKeyEncByRsa(int p0, int p1, int p2, sbyte p3);

        [global::Android.Runtime.Register("exportKeyOAEP", "(Lcom/jalrera/dal/entity/RSAKeyInfo;[BII)[B", "GetExportKeyOAEP_Lcom_jalrera_dal_entity_RSAKeyInfo_arrayBIIHandler:Com.Jalrera.Dal.IPedNpInvoker, ZenbeNia.Droid.JalreraBindings")]
        byte[] ExportKeyOAEP(global::Com.Jalrera.Dal.Entity.RSAKeyInfo p0, byte[] p1, int p2, int p3);

        /// <summary>
        /// (BBBBBB[B)[B: six bytes followed by one byte array, returning a byte array.
        /// </summary>
        [global::Android.Runtime.Register("genPinpadKeyBlock", "(BBBBBB[B)[B", "GetGenPinpadKeyBlock_BBBBBBarrayBHandler:Com.Jalrera.Dal.IPedNpInvoker, ZenbeNia.Droid.JalreraBindings")]
        byte[] GenPinpadKeyBlock(sbyte p0, sbyte p1, sbyte p2, sbyte p3, sbyte p4, sbyte p5, byte[] p6);

        [global::Android.Runtime.Register("genRandomKey", "(III)V", "GetGenRandomKey_IIIHandler:Com.Jalrera.Dal.IPedNpInvoker, ZenbeNia.Droid.JalreraBindings")]
        void GenRandomKey(int p0, int p1, int p2);

        /// <summary>
        /// (BBII)V: two bytes then two ints; IPedTrSys has a genRsaKey with a different signature,
        /// (BBBSB)V.
        /// </summary>
        [global::Android.Runtime.Register("genRsaKey", "(BBII)V", "GetGenRsaKey_BBIIHandler:Com.Jalrera.Dal.IPedNpInvoker, ZenbeNia.Droid.JalreraBindings")]
        void GenRsaKey(sbyte p0, sbyte p1, int p2, int p3);

        [global::Android.Runtime.Register("setOfflinePinMode", "(BB[B)V", "GetSetOfflinePinMode_BBarrayBHandler:Com.Jalrera.Dal.IPedNpInvoker, ZenbeNia.Droid.JalreraBindings")]
        void SetOfflinePinMode(sbyte p0, sbyte p1, byte[] p2);

        /// <summary>
        /// (BBBBB[BB[B)V: five bytes, an array, a byte, then a second array, in that order.
        /// </summary>
        [global::Android.Runtime.Register("writeKey", "(BBBBB[BB[B)V", "GetWriteKey_BBBBBarrayBBarrayBHandler:Com.Jalrera.Dal.IPedNpInvoker, ZenbeNia.Droid.JalreraBindings")]
        void WriteKey(sbyte p0, sbyte p1, sbyte p2, sbyte p3, sbyte p4, byte[] p5, sbyte p6, byte[] p7);

        /// <summary>
        /// Mixes raw values with a bound ECheckMode object, which is passed as the sixth argument
        /// per the signature.
        /// </summary>
        [global::Android.Runtime.Register("writeKeyEncByRsa", "([BBBB[BLcom/jalrera/dal/entity/ECheckMode;[B)V", "GetWriteKeyEncByRsa_arrayBBBBarrayBLcom_jalrera_dal_entity_ECheckMode_arrayBHandler:Com.Jalrera.Dal.IPedNpInvoker, ZenbeNia.Droid.JalreraBindings")]
        void WriteKeyEncByRsa(byte[] p0, sbyte p1, sbyte p2, sbyte p3, byte[] p4, global::Com.Jalrera.Dal.Entity.ECheckMode p5, byte[] p6);

        /// <summary>
        /// (IIII[B)V: four Java ints and a byte array; unlike WriteKey, the scalar arguments here
        /// are int, not sbyte.
        /// </summary>
        [global::Android.Runtime.Register("writeKeyVar", "(IIII[B)V", "GetWriteKeyVar_IIIIarrayBHandler:Com.Jalrera.Dal.IPedNpInvoker, ZenbeNia.Droid.JalreraBindings")]
        void WriteKeyVar(int p0, int p1, int p2, int p3, byte[] p4);

    }

    /// <summary>
    /// The Java name uses $ because the listener is nested in IPed, not IPedNp; the managed name
    /// flattens it into IPedPedInputPinListener.
    /// </summary>
    [global::Android.Runtime.Register("com/jalrera/dal/IPed$IPedInputPinListener", "", "Com.Jalrera.Dal.IPedPedInputPinListenerInvoker")]
    public interface IPedPedInputPinListener : IJavaObject, global::Java.Interop.IJavaPeerable
    {

        /// <summary>
        /// Takes a bound EKeyCode object; a managed implementation handed to the Java side is
        /// reached through this name and signature.
        /// </summary>
        [global::Android.Runtime.Register("onKeyEvent", "(Lcom/jalrera/dal/entity/EKeyCode;)V", "GetOnKeyEvent_Lcom_jalrera_dal_entity_EKeyCode_Handler:Com.Jalrera.Dal.IPedPedInputPinListenerInvoker, ZenbeNia.Droid.JalreraBindings")]
        void OnKeyEvent(global::Com.Jalrera.Dal.Entity.EKeyCode p0);

    }
}
