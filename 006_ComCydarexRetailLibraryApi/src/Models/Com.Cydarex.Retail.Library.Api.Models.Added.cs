// Binding types that the generated code of this library names and no other file of it declares: the peer and the members that are called.
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Cydarex.Retail.Library.Api.Models {
	[Register ("com/cydarex/retail/library/api/models/GetTransactionHistoryError", DoNotGenerateAcw=true)]
	public partial interface IGetTransactionHistoryError : IJavaObject, IJavaPeerable {
	}

	[Register ("com/cydarex/retail/library/api/models/ProvisioningError", DoNotGenerateAcw=true)]
	public partial interface IProvisioningError : IJavaObject, IJavaPeerable {
	}

	[Register ("com/cydarex/retail/library/api/models/TransactionProcessingError", "", "Com.Cydarex.Retail.Library.Api.Models.ITransactionProcessingErrorInvoker")]
	public partial interface ITransactionProcessingError : IJavaObject, IJavaPeerable {
	}

	[Register ("com/cydarex/retail/library/api/models/TransactionProcessingResult", "", "Com.Cydarex.Retail.Library.Api.Models.ITransactionProcessingResultInvoker")]
	public partial interface ITransactionProcessingResult : IJavaObject, IJavaPeerable {
	}

	[global::Android.Runtime.Register ("com/cydarex/retail/library/api/models/ProcessedTransactionReceiptData", DoNotGenerateAcw=true)]
	public partial class ProcessedTransactionReceiptData : global::Java.Lang.Object {
		/// <summary>
		/// The static table binds this wrapper to the named Java class and is built once per type,
		/// not per instance. The typeof argument lets the runtime map a Java object of that class
		/// back to this managed type when it creates a wrapper.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/cydarex/retail/library/api/models/ProcessedTransactionReceiptData", typeof (ProcessedTransactionReceiptData));

		/// <summary>
		/// The override lets inherited members look up JNI method and field IDs against this Java
		/// class rather than the base Object table; returning the shared static keeps those lookups
		/// cached across instances.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This is the activation constructor the runtime calls to wrap a Java reference it already
		/// holds. The transfer flag tells the base how to treat the incoming handle: keep it as
		/// borrowed, or release the local or global reference it was handed once it has its own. It
		/// is protected, so only subclasses and the runtime create instances.
		/// </summary>
		protected ProcessedTransactionReceiptData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/cydarex/retail/library/api/models/TransactionAmount", DoNotGenerateAcw=true)]
	public partial class TransactionAmount : global::Java.Lang.Object {
		/// <summary>
		/// This is the same peer pattern as ProcessedTransactionReceiptData. Each class needs its
		/// own static table, because a table shared with another class would resolve method IDs
		/// against the wrong Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/cydarex/retail/library/api/models/TransactionAmount", typeof (TransactionAmount));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This is the wrap-only constructor again. No public constructor is declared, so managed
		/// code cannot create a new Java TransactionAmount through this declaration.
		/// </summary>
		protected TransactionAmount (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/cydarex/retail/library/api/models/TransactionEntryMode", DoNotGenerateAcw=true)]
	public sealed partial class TransactionEntryMode : global::Java.Lang.Enum {
		/// <summary>
		/// This is a peer for a Java enum. This declaration exposes no constants, so instances only
		/// come back from Java calls as wrappers.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/cydarex/retail/library/api/models/TransactionEntryMode", typeof (TransactionEntryMode));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The constructor is internal rather than protected because the class is sealed: no
		/// subclass can chain to it, and code outside the binding assembly cannot wrap handles as
		/// this type.
		/// </summary>
		internal TransactionEntryMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/cydarex/retail/library/api/models/TransactionProcessingError$Cancelled", DoNotGenerateAcw=true)]
	public sealed partial class TransactionProcessingErrorCancelled : global::Java.Lang.Object, global::Com.Cydarex.Retail.Library.Api.Models.ITransactionProcessingError {
		/// <summary>
		/// The "$" in the JNI name marks a nested Java class, Cancelled inside
		/// TransactionProcessingError. It is flattened to one C# name and implements
		/// ITransactionProcessingError, so it can be passed wherever that interface is expected.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/cydarex/retail/library/api/models/TransactionProcessingError$Cancelled", typeof (TransactionProcessingErrorCancelled));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This constructor is internal for the same reason as the enum peers: the class is sealed.
		/// </summary>
		internal TransactionProcessingErrorCancelled (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The getter calls the Java getAuthorisationResponse, whose signature
		/// "()Ljava/lang/String;" means no arguments and a String result. The string? type reflects
		/// that the Java side may return no string.
		/// </summary>
		public unsafe string? AuthorisationResponse {
			[global::Android.Runtime.Register ("getAuthorisationResponse", "()Ljava/lang/String;", "")] get {
				// The lookup key is the method name, a dot, then the JNI signature:
				// "getAuthorisationResponse" + "." + "()Ljava/lang/String;". The call is
				// nonvirtual, so it runs this class's own implementation. The null argument
				// pointer matches the empty parameter list.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getAuthorisationResponse.()Ljava/lang/String;", this, null);
				// TransferLocalRef gives GetString ownership of the local reference the call
				// returned, and GetString releases it after copying the characters into a .NET
				// string. Leaving this out would keep the local reference alive after the read.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// This follows the same path as AuthorisationResponse but reads
		/// getAuthorisationResponseDetails. Both getters go through the shared _members of this
		/// class.
		/// </summary>
		public unsafe string? AuthorisationResponseDetails {
			[global::Android.Runtime.Register ("getAuthorisationResponseDetails", "()Ljava/lang/String;", "")] get {
				// The key again joins name and signature. Getting either part wrong makes the
				// method lookup fail at the first read, not at build time.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getAuthorisationResponseDetails.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}

	[global::Android.Runtime.Register ("com/cydarex/retail/library/api/models/TransactionProcessingError$NetworkError", DoNotGenerateAcw=true)]
	public sealed partial class TransactionProcessingErrorNetworkError : global::Java.Lang.Object, global::Com.Cydarex.Retail.Library.Api.Models.ITransactionProcessingError {
		/// <summary>
		/// This is the NetworkError nested Java class. It has its own table, so its getters resolve
		/// against this class even though the method names match those of Cancelled.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/cydarex/retail/library/api/models/TransactionProcessingError$NetworkError", typeof (TransactionProcessingErrorNetworkError));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This is the internal wrap constructor of a sealed class, as for Cancelled.
		/// </summary>
		internal TransactionProcessingErrorNetworkError (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The body is identical to Cancelled.AuthorisationResponse. Only the _members it uses
		/// differs, which points the call at NetworkError's implementation.
		/// </summary>
		public unsafe string? AuthorisationResponse {
			[global::Android.Runtime.Register ("getAuthorisationResponse", "()Ljava/lang/String;", "")] get {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getAuthorisationResponse.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The details string is read the same way, and its local reference is released through
		/// TransferLocalRef.
		/// </summary>
		public unsafe string? AuthorisationResponseDetails {
			[global::Android.Runtime.Register ("getAuthorisationResponseDetails", "()Ljava/lang/String;", "")] get {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getAuthorisationResponseDetails.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}

	[global::Android.Runtime.Register ("com/cydarex/retail/library/api/models/TransactionProcessingError$NotProvisioned", DoNotGenerateAcw=true)]
	public sealed partial class TransactionProcessingErrorNotProvisioned : global::Java.Lang.Object, global::Com.Cydarex.Retail.Library.Api.Models.ITransactionProcessingError {
		/// <summary>
		/// This is the NotProvisioned nested error class, with the same members and call pattern as
		/// the other error classes that carry getters.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/cydarex/retail/library/api/models/TransactionProcessingError$NotProvisioned", typeof (TransactionProcessingErrorNotProvisioned));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Only the runtime and the binding assembly create these wrappers.
		/// </summary>
		internal TransactionProcessingErrorNotProvisioned (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// This is a nonvirtual call to getAuthorisationResponse on this class, and the result is
		/// converted by GetString.
		/// </summary>
		public unsafe string? AuthorisationResponse {
			[global::Android.Runtime.Register ("getAuthorisationResponse", "()Ljava/lang/String;", "")] get {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getAuthorisationResponse.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// This is a nonvirtual call to getAuthorisationResponseDetails, with the local reference
		/// handed to GetString to release.
		/// </summary>
		public unsafe string? AuthorisationResponseDetails {
			[global::Android.Runtime.Register ("getAuthorisationResponseDetails", "()Ljava/lang/String;", "")] get {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getAuthorisationResponseDetails.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}

	[global::Android.Runtime.Register ("com/cydarex/retail/library/api/models/TransactionProcessingError$TerminalAppNotFound", DoNotGenerateAcw=true)]
	public sealed partial class TransactionProcessingErrorTerminalAppNotFound : global::Java.Lang.Object, global::Com.Cydarex.Retail.Library.Api.Models.ITransactionProcessingError {
		/// <summary>
		/// TerminalAppNotFound is the one error class in this file that declares no getters. Code
		/// that handles an ITransactionProcessingError cannot read authorisation strings from it
		/// through this declaration.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/cydarex/retail/library/api/models/TransactionProcessingError$TerminalAppNotFound", typeof (TransactionProcessingErrorTerminalAppNotFound));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This is the wrap-only constructor of a sealed peer.
		/// </summary>
		internal TransactionProcessingErrorTerminalAppNotFound (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/cydarex/retail/library/api/models/TransactionProcessingError$TerminalAppVersionNotSupported", DoNotGenerateAcw=true)]
	public sealed partial class TransactionProcessingErrorTerminalAppVersionNotSupported : global::Java.Lang.Object, global::Com.Cydarex.Retail.Library.Api.Models.ITransactionProcessingError {
		/// <summary>
		/// This is the TerminalAppVersionNotSupported nested class, with its own lookup table like
		/// its siblings.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/cydarex/retail/library/api/models/TransactionProcessingError$TerminalAppVersionNotSupported", typeof (TransactionProcessingErrorTerminalAppVersionNotSupported));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This is the internal activation constructor, reachable only from the runtime and the
		/// binding assembly.
		/// </summary>
		internal TransactionProcessingErrorTerminalAppVersionNotSupported (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// This runs the same call as the other AuthorisationResponse getters, routed through this
		/// class's table.
		/// </summary>
		public unsafe string? AuthorisationResponse {
			[global::Android.Runtime.Register ("getAuthorisationResponse", "()Ljava/lang/String;", "")] get {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getAuthorisationResponse.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The details getter follows the same key format and ownership transfer as the others.
		/// </summary>
		public unsafe string? AuthorisationResponseDetails {
			[global::Android.Runtime.Register ("getAuthorisationResponseDetails", "()Ljava/lang/String;", "")] get {
				// A misspelt key here fails only at run time, when the getter is first read.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getAuthorisationResponseDetails.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
