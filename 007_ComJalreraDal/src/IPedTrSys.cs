/*
 * Exposes a Java interface for RSA key generation, certificate and public-key reads and writes,
 * writing an RSA-encrypted key, and erase. Each call is routed by its Register name and JNI
 * signature through the invoker named on the interface.
 */
using Android.Runtime;

namespace Com.Jalrera.Dal
{
    /// <summary>
    /// Binds com/jalrera/dal/IPedTrSys through IPedTrSysInvoker; method names are Java names and must
    /// match case exactly.
    /// </summary>
    [Register("com/jalrera/dal/IPedTrSys", "", "Com.Jalrera.Dal.IPedTrSysInvoker")]
    public interface IPedTrSys : IJavaObject, global::Java.Interop.IJavaPeerable
    {
        [global::Android.Runtime.Register("erase", "()V", "GetEraseHandler:Com.Jalrera.Dal.IPedTrSysInvoker, ZenbeNia.Droid.JalreraBindings")]
        void Erase();

        /// <summary>
        /// (BBBSB)V: S is a Java short, so p3 is short while the other four parameters are sbyte.
        /// </summary>
        [global::Android.Runtime.Register("genRsaKey", "(BBBSB)V", "GetGenRsaKey_BBBSBHandler:Com.Jalrera.Dal.IPedTrSysInvoker, ZenbeNia.Droid.JalreraBindings")]
        void GenRsaKey(sbyte p0, sbyte p1, sbyte p2, short p3, sbyte p4);

        /// <summary>
        /// ()[B: no arguments, returns the Java byte array as byte[].
        /// </summary>
        [global::Android.Runtime.Register("readRsaCert", "()[B", "GetReadRsaCertHandler:Com.Jalrera.Dal.IPedTrSysInvoker, ZenbeNia.Droid.JalreraBindings")]
        byte[] ReadRsaCert();

        /// <summary>
        /// Returns a bound RSAKeyInfo object; the part of the signature after the closing
        /// parenthesis is the return type.
        /// </summary>
        [global::Android.Runtime.Register("readRsaPubKey", "()Lcom/jalrera/dal/entity/RSAKeyInfo;", "GetReadRsaPubKeyHandler:Com.Jalrera.Dal.IPedTrSysInvoker, ZenbeNia.Droid.JalreraBindings")]
        global::Com.Jalrera.Dal.Entity.RSAKeyInfo ReadRsaPubKey();

        /// <summary>
        /// ([BIII[B[B[B)V: one byte array, three ints, then three more byte arrays, in that order.
        /// </summary>
        [global::Android.Runtime.Register("writeKeyEncryptedRsa", "([BIII[B[B[B)V", "GetWriteKeyEncryptedRsa_arrayBIIIarrayBarrayBarrayBHandler:Com.Jalrera.Dal.IPedTrSysInvoker, ZenbeNia.Droid.JalreraBindings")]
        void WriteKeyEncryptedRsa(byte[] p0, int p1, int p2, int p3, byte[] p4, byte[] p5, byte[] p6);

        /// <summary>
        /// Takes a single byte array and returns nothing.
        /// </summary>
        [global::Android.Runtime.Register("writeRsaCert", "([B)V", "GetWriteRsaCert_arrayBHandler:Com.Jalrera.Dal.IPedTrSysInvoker, ZenbeNia.Droid.JalreraBindings")]
        void WriteRsaCert(byte[] p0);

        /// <summary>
        /// Takes the same RSAKeyInfo type that ReadRsaPubKey returns.
        /// </summary>
        [global::Android.Runtime.Register("writeRsaProtectKey", "(Lcom/jalrera/dal/entity/RSAKeyInfo;)V", "GetWriteRsaProtectKey_Lcom_jalrera_dal_entity_RSAKeyInfo_Handler:Com.Jalrera.Dal.IPedTrSysInvoker, ZenbeNia.Droid.JalreraBindings")]
        void WriteRsaProtectKey(global::Com.Jalrera.Dal.Entity.RSAKeyInfo p0);
    }
}
