/*
 * Lets C# code use the Java TerminalFactory through two static entry points. Instance reads the
 * Java static INSTANCE field. CreateInstance calls the static Java createInstance with an Android
 * Application, the package name of the terminal app and a logger, and returns the result as an
 * ITerminal. Both go through the shared _members table, which resolves names and JNI signatures
 * against the Java class. CreateInstance frees the one reference it creates and keeps its wrapper
 * arguments alive until Java has returned.
 */
using System;
using Android.Runtime;
using Com.Cydarex.Retail.Library.Api.Models;
using Java.Interop;

namespace Com.Cydarex.Retail.Library.Api {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cydarex.retail.library.api']/class[@name='TerminalFactory']"
	[global::Android.Runtime.Register ("com/cydarex/retail/library/api/TerminalFactory", DoNotGenerateAcw=true)]
	public sealed partial class TerminalFactory : global::Java.Lang.Object {
		/// <summary>
		/// Gives the JNI class handle for TerminalFactory, taken from the peer type that _members
		/// resolved.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Tells the Java.Lang.Object base which Java class and managed type this binding stands
		/// for; paired with ThresholdType.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Only wraps a Java reference that already exists, so C# code cannot construct a new
		/// factory.
		/// </summary>
		internal TerminalFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/cydarex/retail/library/api/TerminalFactory", typeof (TerminalFactory));

		/// <summary>
		/// Each read fetches the Java INSTANCE field again; GetObject takes ownership of the local
		/// reference.
		/// </summary>
		[Register ("INSTANCE")]
		public static global::Com.Cydarex.Retail.Library.Api.TerminalFactory Instance {
			get {
				const string __id = "INSTANCE.Lcom/cydarex/retail/library/api/TerminalFactory;";

				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.TerminalFactory> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api']/class[@name='TerminalFactory']/method[@name='createInstance'][@static='true']"
		[Register ("createInstance", "(Landroid/app/Application;Ljava/lang/String;Lcom/cydarex/retail/library/api/models/Logger;)Lcom/cydarex/retail/library/api/Terminal;", "")]
		public static unsafe global::Com.Cydarex.Retail.Library.Api.ITerminal? CreateInstance (global::Android.App.Application? application, string terminalAppPackageName, global::Com.Cydarex.Retail.Library.Api.Models.ILogger? onLog)
		{
			// terminalAppPackageName is declared non-nullable. Its Java string is a local
			// reference owned by this method and freed in finally.
			IntPtr native_terminalAppPackageName = JNIEnv.NewString (terminalAppPackageName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// The Application is lent by its existing handle; null reaches Java as a null
				// reference.
				__args [0] = new JniArgumentValue (application == null ? IntPtr.Zero : ((global::Java.Lang.Object) application).Handle);
				__args [1] = new JniArgumentValue (native_terminalAppPackageName);
				// The cast means an ILogger implementation must be a Java.Lang.Object. Any other
				// implementation throws InvalidCastException here, before Java is called, and
				// finally still frees the string.
				__args [2] = new JniArgumentValue (onLog == null ? IntPtr.Zero : ((global::Java.Lang.Object) onLog).Handle);
				// A static Java call, so CreateInstance does not need Instance to be read first.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createInstance.(Landroid/app/Application;Ljava/lang/String;Lcom/cydarex/retail/library/api/models/Logger;)Lcom/cydarex/retail/library/api/Terminal;", __args);
				// Wraps the returned Java Terminal for use through ITerminal. A null result gives
				// null.
				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.ITerminal> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_terminalAppPackageName);
				// Keeps the Application and logger wrappers reachable until Java has returned, so
				// their handles stay valid during the call.
				GC.KeepAlive (application);
				GC.KeepAlive (onLog);
			}
		}

	}
}
