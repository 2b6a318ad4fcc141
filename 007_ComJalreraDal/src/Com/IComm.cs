/*
 * Declares the managed face of a Java communication link. Connect, Send, Recv, RecvNonBlocking,
 * CancelRecv, Reset and Disconnect each call the Java method named in their Register attribute,
 * and the timeout properties map to Java get/set pairs. The runtime finds each Java method by its
 * name and JNI signature together, so both must match the Java interface exactly.
 */
using System;
using Android.Runtime;
using Com.Jalrera.Dal;
using Com.Jalrera.Dal.Entity;
using Java.Interop;
using Java.Lang;
using Exception = Java.Lang.Exception;


namespace Com
{
    namespace Jalrera
    {
        namespace Dal
        {
            /// <summary>
            /// Binding for the Java interface com/jalrera/dal/IComm; the third Register argument names
            /// the invoker type that forwards calls from managed code to the Java object.
            /// </summary>
            [Register("com/jalrera/dal/IComm", "", "Com.Jalrera.Dal.ICommInvoker")]
            public interface IComm : IJavaObject, IDisposable, IJavaPeerable
            {
                /// <summary>
                /// This property is read-only because only getConnectStatus is registered. Its
                /// return type is the nested Java type IComm$EConnectStatus, which is exposed here
                /// as CommEConnectStatus.
                /// </summary>
                CommEConnectStatus ConnectStatus { [Register("getConnectStatus", "()Lcom/jalrera/dal/IComm$EConnectStatus;", "GetGetConnectStatusHandler:Com.Jalrera.Dal.ICommInvoker, ZenbeNia.Droid.JalreraBindings")] get; }

                int ConnectTimeout { [Register("getConnectTimeout", "()I", "GetGetConnectTimeoutHandler:Com.Jalrera.Dal.ICommInvoker, ZenbeNia.Droid.JalreraBindings")] get; [Register("setConnectTimeout", "(I)V", "GetSetConnectTimeout_IHandler:Com.Jalrera.Dal.ICommInvoker, ZenbeNia.Droid.JalreraBindings")] set; }

                int RecvTimeout { [Register("getRecvTimeout", "()I", "GetGetRecvTimeoutHandler:Com.Jalrera.Dal.ICommInvoker, ZenbeNia.Droid.JalreraBindings")] get; [Register("setRecvTimeout", "(I)V", "GetSetRecvTimeout_IHandler:Com.Jalrera.Dal.ICommInvoker, ZenbeNia.Droid.JalreraBindings")] set; }

                int SendTimeout { [Register("getSendTimeout", "()I", "GetGetSendTimeoutHandler:Com.Jalrera.Dal.ICommInvoker, ZenbeNia.Droid.JalreraBindings")] get; [Register("setSendTimeout", "(I)V", "GetSetSendTimeout_IHandler:Com.Jalrera.Dal.ICommInvoker, ZenbeNia.Droid.JalreraBindings")] set; }

                [Register("cancelRecv", "()V", "GetCancelRecvHandler:Com.Jalrera.Dal.ICommInvoker, ZenbeNia.Droid.JalreraBindings")]
                void CancelRecv();

                [Register("connect", "()V", "GetConnectHandler:Com.Jalrera.Dal.ICommInvoker, ZenbeNia.Droid.JalreraBindings")]
                void Connect();

                [Register("disconnect", "()V", "GetDisconnectHandler:Com.Jalrera.Dal.ICommInvoker, ZenbeNia.Droid.JalreraBindings")]
                void Disconnect();

                /// <summary>
                /// The signature (I)[B takes one Java int and returns a Java byte array. Managed
                /// bytes 0 to 255 carry the bit patterns of Java's signed -128 to 127, so a Java -1
                /// reads here as 255.
                /// </summary>
                [Register("recv", "(I)[B", "GetRecv_IHandler:Com.Jalrera.Dal.ICommInvoker, ZenbeNia.Droid.JalreraBindings")]
                byte[] Recv(int p0);

                /// <summary>
                /// This has the same return shape as Recv, but its ()[B signature passes no
                /// argument to Java.
                /// </summary>
                [Register("recvNonBlocking", "()[B", "GetRecvNonBlockingHandler:Com.Jalrera.Dal.ICommInvoker, ZenbeNia.Droid.JalreraBindings")]
                byte[] RecvNonBlocking();

                [Register("reset", "()V", "GetResetHandler:Com.Jalrera.Dal.ICommInvoker, ZenbeNia.Droid.JalreraBindings")]
                void Reset();

                /// <summary>
                /// The array crosses as a Java byte array ([B), and a managed 200 is seen by Java
                /// as -56.
                /// </summary>
                [Register("send", "([B)V", "GetSend_arrayBHandler:Com.Jalrera.Dal.ICommInvoker, ZenbeNia.Droid.JalreraBindings")]
                void Send(byte[] p0);
            }
        }
    }
}
