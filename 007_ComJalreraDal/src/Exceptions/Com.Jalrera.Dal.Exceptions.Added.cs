// Binding types that the generated code of this library names and no other file of it declares: the peer and the members that are called.
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Exceptions {
	[global::Android.Runtime.Register ("com/jalrera/dal/exceptions/AGeneralException", DoNotGenerateAcw=true)]
	public abstract partial class AGeneralException : global::Java.Lang.Exception {
		/// <summary>
		/// One member table per Java class, built once when the type is first used. It ties the JNI
		/// name com/jalrera/dal/exceptions/AGeneralException to this managed type, so field and
		/// method lookups for this peer resolve against that Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/exceptions/AGeneralException", typeof (AGeneralException));

		/// <summary>
		/// Returning the static table rather than the base one makes member lookups on instances of
		/// this type go to the class named above instead of java.lang.Exception.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. The transfer argument tells the base
		/// constructor whether it takes over the given reference or leaves the caller's reference
		/// alone. The constructor is protected because an abstract type is only ever built through
		/// a subclass.
		/// </summary>
		protected AGeneralException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/jalrera/dal/exceptions/ENetworkException", DoNotGenerateAcw=true)]
	public sealed partial class ENetworkException : global::Java.Lang.Enum {
		/// <summary>
		/// Same pattern as above, but for a Java enum class. Each of the four enum peers that
		/// follow differs only in the class name it registers.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/exceptions/ENetworkException", typeof (ENetworkException));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Internal, so code outside this assembly cannot build new values. Instances arise only
		/// when the runtime wraps an existing Java enum constant handed to managed code.
		/// </summary>
		internal ENetworkException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/jalrera/dal/exceptions/EOCRException", DoNotGenerateAcw=true)]
	public sealed partial class EOCRException : global::Java.Lang.Enum {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/exceptions/EOCRException", typeof (EOCRException));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		internal EOCRException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/jalrera/dal/exceptions/EPhoneDevException", DoNotGenerateAcw=true)]
	public sealed partial class EPhoneDevException : global::Java.Lang.Enum {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/exceptions/EPhoneDevException", typeof (EPhoneDevException));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		internal EPhoneDevException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/jalrera/dal/exceptions/EPiccDevException", DoNotGenerateAcw=true)]
	public sealed partial class EPiccDevException : global::Java.Lang.Enum {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/exceptions/EPiccDevException", typeof (EPiccDevException));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		internal EPiccDevException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
