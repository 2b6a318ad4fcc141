/*
 * Makes the constants of a Java enum of device error values reachable from C#. Each static
 * property reads one enum field from the Java class over JNI and wraps the returned reference as
 * an EPedDevException peer. ErrCodeFromBasement and ErrMsg read the two values a constant carries,
 * while ValueOf and Values look constants up by name or list all of them. Every member goes
 * through the single static _members table, which names the Java class and caches field and method
 * lookups, so no state is kept beyond the wrapped Java reference. No order of calls is required
 * among the members.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Exceptions
{

	/// <summary>
	/// Managed peer for the Java enum class named in this attribute. DoNotGenerateAcw=true tells
	/// the Android build not to emit a Java callable wrapper, because the Java class already exists
	/// and this type only mirrors it. Deriving from Java.Lang.Enum means name, ordinal and
	/// comparison behaviour come from java.lang.Enum on the Java side. Being sealed, with only an
	/// internal handle constructor, it cannot be subclassed or instantiated from other C# code,
	/// which matches a Java enum whose set of constants is fixed inside the Java class. The file
	/// binds 126 constants as static properties.
	/// </summary>
	[global::Android.Runtime.Register ("com/jalrera/dal/exceptions/EPedDevException", DoNotGenerateAcw=true)]
	public sealed class EPedDevException : global::Java.Lang.Enum {

		/// <summary>
		/// Register records which Java field this property stands for, but the getter finds the
		/// field at run time through its own lookup string. If a constant is renamed on the Java
		/// side, both the attribute and that string must change together.
		/// </summary>
		[global::Android.Runtime.Register ("DEVICES_ERR_CONNECT")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException DevicesErrConnect {
			get {
				// GetObjectValue takes "field name.JNI type signature", and the part after the dot
				// says the static field holds an object of this same enum class. The JNI read
				// yields a local reference, and TransferLocalRef hands its ownership to GetObject,
				// which releases it after finding or creating the managed peer, so nothing needs
				// deleting here. A name or signature that matches no static field surfaces as a
				// Java NoSuchFieldError on first access, not when the code is built.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_CONNECT.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Each access repeats the JNI field read and the peer lookup. A Java enum constant is a
		/// single object for the life of its class, so every read refers to the same Java instance.
		/// Code that checks the same constant many times in a tight loop can read it once into a
		/// local variable.
		/// </summary>
		[global::Android.Runtime.Register ("DEVICES_ERR_INVALID_ARGUMENT")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException DevicesErrInvalidArgument {
			get {
				// The lookup string is case-sensitive and must match the Java field exactly; the
				// C# property name plays no part in finding the field.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_INVALID_ARGUMENT.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// None of these properties has a setter. Java enum constants are static final fields, so
		/// callers can never replace a constant, only read it.
		/// </summary>
		[global::Android.Runtime.Register ("DEVICES_ERR_NO_PERMISSION")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException DevicesErrNoPermission {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_NO_PERMISSION.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The properties are laid out in character order of their Java names, not in the order the
		/// Java class declares them. Ordinal and Values() follow the Java declaration order, so no
		/// position or ordinal should be inferred from where a property sits here.
		/// </summary>
		[global::Android.Runtime.Register ("DEVICES_ERR_NO_SUPPORT")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException DevicesErrNoSupport {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_NO_SUPPORT.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Like every other constant here, this one is only a value to compare against; the getter
		/// attaches no extra data beyond what ErrCodeFromBasement and ErrMsg later read from the
		/// Java object.
		/// </summary>
		[global::Android.Runtime.Register ("DEVICES_ERR_UNEXPECTED")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException DevicesErrUnexpected {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_UNEXPECTED.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ERROR_DISABLED and PED_ERROR fall outside the DEVICES_ERR_, PED_ERR_ and TRSYS_RET_ name
		/// prefixes. They are still ordinary constants of the same enum and are fetched the same
		/// way as all the others.
		/// </summary>
		[global::Android.Runtime.Register ("ERROR_DISABLED")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException ErrorDisabled {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("ERROR_DISABLED.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// PED_ERROR is a separate constant from every PED_ERR_ value. A name test such as
		/// StartsWith("PED_ERR") also matches it, because "PED_ERROR" begins with those same seven
		/// characters; only a test on "PED_ERR_", with the underscore, leaves it out.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERROR")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedError {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERROR.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// PED_ERR_ADMIN and PED_ERR_NEED_ADMIN, further down, are two distinct constants, so a
		/// check for one never matches the other.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_ADMIN")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrAdmin {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_ADMIN.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The seven PED_ERR_ALLOCATE_ constants run from here to PedErrAllocateSetallocated and
		/// each is its own value. The C# names capitalise only at the underscores of the Java
		/// names, so SETALLOCATED becomes Setallocated and SLOTALLOCATOR becomes Slotallocator. The
		/// Java spelling inside the lookup strings must stay as it is.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_ALLOCATE_DEALLOCATE")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrAllocateDeallocate {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_ALLOCATE_DEALLOCATE.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_ALLOCATE_FIND")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrAllocateFind {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_ALLOCATE_FIND.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The GET_ and RELEASE_SLOTALLOCATOR_LOCK constants form a pair only by name; each is
		/// fetched independently, and nothing here relates one to the other.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_ALLOCATE_GET_SLOTALLOCATOR_LOCK")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrAllocateGetSlotallocatorLock {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_ALLOCATE_GET_SLOTALLOCATOR_LOCK.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_ALLOCATE_LOGICAL_ALLOCATED")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrAllocateLogicalAllocated {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_ALLOCATE_LOGICAL_ALLOCATED.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_ALLOCATE_PREALLOCATE")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrAllocatePreallocate {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_ALLOCATE_PREALLOCATE.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_ALLOCATE_RELEASE_SLOTALLOCATOR_LOCK")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrAllocateReleaseSlotallocatorLock {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_ALLOCATE_RELEASE_SLOTALLOCATOR_LOCK.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Last of the PED_ERR_ALLOCATE_ group. It sorts after RELEASE because S follows R, which
		/// is the only reason it sits here.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_ALLOCATE_SETALLOCATED")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrAllocateSetallocated {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_ALLOCATE_SETALLOCATED.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_ALREADY_MIGRATED")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrAlreadyMigrated {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_ALREADY_MIGRATED.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// PED_ERR_CHECK_KEY_FAIL is one of several similarly named constants, along with
		/// PED_ERR_KCV_CHECK_FAIL, PED_ERR_KCV_ODD_CHECK_FAIL, PED_ERR_EX_A_KEY_CHECK and
		/// TRSYS_RET_KCV_CHECK_FAIL. All five are different enum values, so code that treats them
		/// alike has to list each one.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_CHECK_KEY_FAIL")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrCheckKeyFail {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_CHECK_KEY_FAIL.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_CHECK_MODE")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrCheckMode {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_CHECK_MODE.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// PED_ERR_COMM, PED_ERR_EX_A_COMM and PED_ERR_EX_C_COMM are three separate constants, so
		/// handling written for one of them does not catch the other two.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_COMM")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrComm {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_COMM.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_CRC")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrCrc {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_CRC.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// PED_ERR_DATABASE_DATA, PED_ERR_NO_DATABASE and PED_ERR_OPEN_DATABASE are three distinct
		/// values. The latter two appear far below because the properties follow name order.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_DATABASE_DATA")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrDatabaseData {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_DATABASE_DATA.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_DERIVE")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrDerive {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_DERIVE.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_DOWNLOAD_INACTIVE")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrDownloadInactive {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_DOWNLOAD_INACTIVE.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Index-related constants are spread across the file: PED_ERR_DSTKEY_IDX,
		/// PED_ERR_SRCKEY_IDX, PED_ERR_KEYIDX, PED_ERR_GROUP_IDX, PED_ERR_EX_A_INVALID_INDEX and
		/// PED_ERR_EX_C_INVALID_INDEX. Each is a separate constant.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_DSTKEY_IDX")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrDstkeyIdx {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_DSTKEY_IDX.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The three PED_ERR_DUKPT_ constants start here. PED_ERR_EX_A_DUKPT_FULL belongs to the
		/// EX_A block instead, so a name test on "PED_ERR_DUKPT" misses it.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_DUKPT_NEED_INC_KSN")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrDukptNeedIncKsn {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_DUKPT_NEED_INC_KSN.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_DUKPT_NO_KCV")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrDukptNoKcv {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_DUKPT_NO_KCV.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_DUKPT_OVERFLOW")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrDukptOverflow {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_DUKPT_OVERFLOW.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// PED_ERR_EXPLEN sorts ahead of every PED_ERR_EX_ constant because P precedes the
		/// underscore in character order. It does not belong to the EX_A or EX_C blocks, despite
		/// the shared letters.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_EXPLEN")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExplen {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_EXPLEN.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The 33 PED_ERR_EX_A_ constants run from here to PedErrExAWkeyLen, and the 14
		/// PED_ERR_EX_C_ ones from PedErrExCComm to PedErrExCWkeyLen. Twelve suffixes occur in
		/// both: COMM, INPUT_LEN, INVALID_INDEX, KEY, KSN_LEN, LEN, LRC, NOT_SUPPORT, OTHER,
		/// SUSPEND, TIMEOUT and WKEY_LEN. Each pair is still two distinct constants.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_EX_A_APP_NO")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExAAppNo {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_EX_A_APP_NO.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_EX_A_BDK_LEN")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExABdkLen {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_EX_A_BDK_LEN.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// PED_ERR_EX_A_CANCEL, PED_ERR_EX_A_CLEAR_CANCEL, PED_ERR_INPUT_CANCEL and
		/// PED_ERR_INPUT_CLEAR are four separate constants, so code reacting to a cancel outcome
		/// has to test each one it cares about.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_EX_A_CANCEL")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExACancel {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_EX_A_CANCEL.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_EX_A_CLEAR_CANCEL")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExAClearCancel {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_EX_A_CLEAR_CANCEL.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_EX_A_CMD")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExACmd {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_EX_A_CMD.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_EX_A_COMM")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExAComm {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_EX_A_COMM.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The Java field is spelled PED_ERR_EX_A_COORDONATE, and the lookup string must keep that
		/// exact spelling. The C# name can differ, but the string cannot, or the field lookup fails
		/// at run time.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_EX_A_COORDONATE")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExACoordonate {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_EX_A_COORDONATE.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_EX_A_DUKPT_FULL")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExADukptFull {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_EX_A_DUKPT_FULL.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_EX_A_INPUT_LEN")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExAInputLen {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_EX_A_INPUT_LEN.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_EX_A_INVALID_INDEX")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExAInvalidIndex {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_EX_A_INVALID_INDEX.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_EX_A_INVALID_MODE")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExAInvalidMode {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_EX_A_INVALID_MODE.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// PED_ERR_EX_A_KEY and PED_ERR_EX_A_KEY_CHECK, next, are different constants. A name test
		/// with StartsWith("PED_ERR_EX_A_KEY") would match both, because the second extends the
		/// first.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_EX_A_KEY")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExAKey {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_EX_A_KEY.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_EX_A_KEY_CHECK")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExAKeyCheck {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_EX_A_KEY_CHECK.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_EX_A_KSN_LEN")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExAKsnLen {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_EX_A_KSN_LEN.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// PED_ERR_EX_A_LEN is the bare length constant of this block. BDK_LEN, INPUT_LEN, KSN_LEN
		/// and WKEY_LEN are separate constants that merely share the ending.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_EX_A_LEN")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExALen {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_EX_A_LEN.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// PED_ERR_EX_A_LOCK and PED_ERR_EX_A_UNLOCK sit far apart only because of name order.
		/// PED_ERR_LOCKED is a third, unrelated constant outside the EX_A block.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_EX_A_LOCK")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExALock {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_EX_A_LOCK.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_EX_A_LRC")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExALrc {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_EX_A_LRC.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_EX_A_MAC2")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExAMac2 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_EX_A_MAC2.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_EX_A_MAC_CIPHER_FLAG")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExAMacCipherFlag {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_EX_A_MAC_CIPHER_FLAG.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The Java field name is PED_ERR_EX_A_MEMERY, and the lookup string and the Register name
		/// both have to carry that spelling for the field to be found.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_EX_A_MEMERY")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExAMemery {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_EX_A_MEMERY.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// PED_ERR_EX_A_NOEXIST and PED_ERR_EX_A_NOT_EXIST are two different constants that differ
		/// only by "T_". Matching on one never catches the other.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_EX_A_NOEXIST")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExANoexist {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_EX_A_NOEXIST.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// NOT_CONSISTENT sorts before NOT_EXIST because C precedes E. The three NOT_ constants of
		/// this block are unrelated values that only share a prefix.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_EX_A_NOT_CONSISTENT")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExANotConsistent {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_EX_A_NOT_CONSISTENT.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_EX_A_NOT_EXIST")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExANotExist {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_EX_A_NOT_EXIST.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_EX_A_NOT_SUPPORT")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExANotSupport {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_EX_A_NOT_SUPPORT.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// PED_ERR_EX_A_ODD_CHECK is distinct from PED_ERR_KCV_ODD_CHECK_FAIL, which lies outside
		/// the EX_A block.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_EX_A_ODD_CHECK")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExAOddCheck {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_EX_A_ODD_CHECK.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_EX_A_OTHER")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExAOther {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_EX_A_OTHER.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_EX_A_SUSPEND")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExASuspend {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_EX_A_SUSPEND.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// PED_ERR_EX_A_TIMEOUT sorts before PED_ERR_EX_A_TIME_INTERVAL because O precedes the
		/// underscore. Timeouts are also reported by PED_ERR_EX_C_TIMEOUT and
		/// PED_ERR_INPUT_TIMEOUT, and intervals by PED_ERR_WAIT_INTERVAL, all as separate
		/// constants.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_EX_A_TIMEOUT")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExATimeout {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_EX_A_TIMEOUT.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_EX_A_TIME_INTERVAL")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExATimeInterval {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_EX_A_TIME_INTERVAL.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_EX_A_TMK")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExATmk {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_EX_A_TMK.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_EX_A_TXK")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExATxk {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_EX_A_TXK.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_EX_A_UNLOCK")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExAUnlock {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_EX_A_UNLOCK.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Last constant of the PED_ERR_EX_A_ block. The next property starts the PED_ERR_EX_C_
		/// block.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_EX_A_WKEY_LEN")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExAWkeyLen {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_EX_A_WKEY_LEN.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// First of the 14 PED_ERR_EX_C_ constants. Each shares its suffix with an EX_A
		/// counterpart, except INVALID_ARG and INVALID_RESP, which exist only in this block.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_EX_C_COMM")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExCComm {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_EX_C_COMM.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_EX_C_INPUT_LEN")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExCInputLen {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_EX_C_INPUT_LEN.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// PED_ERR_EX_C_INVALID_ARG sits alongside DEVICES_ERR_INVALID_ARGUMENT,
		/// PED_ERR_PARAM_INVALID and TRSYS_RET_PARAM_INVALID. These are four distinct constants
		/// with no link between them.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_EX_C_INVALID_ARG")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExCInvalidArg {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_EX_C_INVALID_ARG.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_EX_C_INVALID_INDEX")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExCInvalidIndex {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_EX_C_INVALID_INDEX.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_EX_C_INVALID_RESP")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExCInvalidResp {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_EX_C_INVALID_RESP.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_EX_C_KEY")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExCKey {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_EX_C_KEY.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_EX_C_KSN_LEN")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExCKsnLen {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_EX_C_KSN_LEN.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_EX_C_LEN")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExCLen {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_EX_C_LEN.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_EX_C_LRC")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExCLrc {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_EX_C_LRC.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_EX_C_NOT_SUPPORT")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExCNotSupport {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_EX_C_NOT_SUPPORT.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_EX_C_OTHER")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExCOther {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_EX_C_OTHER.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_EX_C_SUSPEND")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExCSuspend {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_EX_C_SUSPEND.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_EX_C_TIMEOUT")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExCTimeout {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_EX_C_TIMEOUT.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Last of the PED_ERR_EX_C_ block. The remaining PED_ERR_ constants below have no EX_
		/// letter.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_EX_C_WKEY_LEN")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExCWkeyLen {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_EX_C_WKEY_LEN.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_GROUP_IDX")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrGroupIdx {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_GROUP_IDX.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// PED_ERR_ICC_CMD, PED_ERR_ICC_NO_INIT and PED_ERR_NO_ICC are three separate constants. A
		/// name test on "PED_ERR_ICC" misses PED_ERR_NO_ICC.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_ICC_CMD")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrIccCmd {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_ICC_CMD.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_ICC_NO_INIT")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrIccNoInit {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_ICC_NO_INIT.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// PED_ERR_INPUT_CANCEL, PED_ERR_INPUT_CLEAR and PED_ERR_INPUT_TIMEOUT form one name group,
		/// but each is fetched independently and compares equal only to itself.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_INPUT_CANCEL")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrInputCancel {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_INPUT_CANCEL.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_INPUT_CLEAR")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrInputClear {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_INPUT_CLEAR.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_INPUT_TIMEOUT")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrInputTimeout {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_INPUT_TIMEOUT.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The three PED_ERR_KCV_ constants start here. TRSYS_RET_KCV_CHECK_FAIL and
		/// TRSYS_RET_KCV_MODE_ERR, at the end of the file, are further distinct values.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_KCV_CHECK_FAIL")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrKcvCheckFail {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_KCV_CHECK_FAIL.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_KCV_MODE")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrKcvMode {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_KCV_MODE.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_KCV_ODD_CHECK_FAIL")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrKcvOddCheckFail {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_KCV_ODD_CHECK_FAIL.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_KEYIDX")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrKeyidx {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_KEYIDX.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_KEY_LEN")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrKeyLen {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_KEY_LEN.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_KEY_TYPE")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrKeyType {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_KEY_TYPE.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_LOCKED")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrLocked {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_LOCKED.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// PED_ERR_LOGID_EXIST and the three PED_ERR_PHYID_ constants (EXIST, NOT_FOUND,
		/// NO_AVAILABLE) are four separate values, even where their names end the same way.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_LOGID_EXIST")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrLogidExist {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_LOGID_EXIST.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_MAC")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrMac {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_MAC.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_MODE_NOT_ISOLATION")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrModeNotIsolation {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_MODE_NOT_ISOLATION.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_NEED_ADMIN")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrNeedAdmin {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_NEED_ADMIN.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// PED_ERR_NOMORE_BUF sorts ahead of the PED_ERR_NO_ constants because M precedes the
		/// underscore. It is distinct from TRSYS_RET_BUF_TOO_SMALL.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_NOMORE_BUF")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrNomoreBuf {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_NOMORE_BUF.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_NO_DATABASE")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrNoDatabase {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_NO_DATABASE.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_NO_FREE_FLASH")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrNoFreeFlash {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_NO_FREE_FLASH.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_NO_ICC")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrNoIcc {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_NO_ICC.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// PED_ERR_NO_KEY is one of eight PED_ERR_NO_ constants, running from NO_DATABASE to
		/// NO_UAPUK. Each is its own value, fetched by its own field name.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_NO_KEY")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrNoKey {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_NO_KEY.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_NO_PIN_INPUT")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrNoPinInput {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_NO_PIN_INPUT.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_NO_RIGHT_USE")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrNoRightUse {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_NO_RIGHT_USE.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_NO_UAPUK")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrNoUapuk {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_NO_UAPUK.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_OPEN_DATABASE")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrOpenDatabase {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_OPEN_DATABASE.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The three PED_ERR_PARAM_ constants (INVALID, LEN, PTR_NULL) start here. None of them
		/// matches TRSYS_RET_PARAM_INVALID, which is a separate constant.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_PARAM_INVALID")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrParamInvalid {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_PARAM_INVALID.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_PARAM_LEN")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrParamLen {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_PARAM_LEN.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_PARAM_PTR_NULL")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrParamPtrNull {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_PARAM_PTR_NULL.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_PED_DATA_RW_FAIL")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrPedDataRwFail {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_PED_DATA_RW_FAIL.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_PHYID_EXIST")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrPhyidExist {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_PHYID_EXIST.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_PHYID_NOT_FOUND")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrPhyidNotFound {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_PHYID_NOT_FOUND.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_PHYID_NO_AVAILABLE")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrPhyidNoAvailable {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_PHYID_NO_AVAILABLE.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The C# name keeps BYFUNKEY as one word, because capitals are added only where the Java
		/// name has underscores.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_PIN_BYPASS_BYFUNKEY")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrPinBypassByfunkey {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_PIN_BYPASS_BYFUNKEY.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_SRCKEY_IDX")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrSrckeyIdx {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_SRCKEY_IDX.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_SRCKEY_TYPE")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrSrckeyType {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_SRCKEY_TYPE.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_UNKNOWN_KEYTYPE")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrUnknownKeytype {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_UNKNOWN_KEYTYPE.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// PED_ERR_UNSPT_CMD is distinct from PED_ERR_EX_A_CMD, PED_ERR_EX_A_NOT_SUPPORT,
		/// PED_ERR_EX_C_NOT_SUPPORT and DEVICES_ERR_NO_SUPPORT. Code grouping unsupported outcomes
		/// has to name each one.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_UNSPT_CMD")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrUnsptCmd {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_UNSPT_CMD.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_WAIT_INTERVAL")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrWaitInterval {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("PED_ERR_WAIT_INTERVAL.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The 12 TRSYS_RET_ constants run from here to the last property. Their names overlap
		/// PED_ERR_ ones, as with KCV_CHECK_FAIL and PARAM_INVALID, yet they are separate enum
		/// values.
		/// </summary>
		[global::Android.Runtime.Register ("TRSYS_RET_BUF_TOO_SMALL")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException TrsysRetBufTooSmall {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("TRSYS_RET_BUF_TOO_SMALL.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("TRSYS_RET_CERT_FORMAT_ERR")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException TrsysRetCertFormatErr {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("TRSYS_RET_CERT_FORMAT_ERR.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// TRSYS_RET_ERROR is the bare member of its prefix group, just as PED_ERROR is for
		/// PED_ERR_ and ERROR_DISABLED stands alone. All three are different constants.
		/// </summary>
		[global::Android.Runtime.Register ("TRSYS_RET_ERROR")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException TrsysRetError {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("TRSYS_RET_ERROR.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("TRSYS_RET_KCV_CHECK_FAIL")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException TrsysRetKcvCheckFail {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("TRSYS_RET_KCV_CHECK_FAIL.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("TRSYS_RET_KCV_MODE_ERR")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException TrsysRetKcvModeErr {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("TRSYS_RET_KCV_MODE_ERR.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("TRSYS_RET_KEY_PRESENT")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException TrsysRetKeyPresent {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("TRSYS_RET_KEY_PRESENT.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("TRSYS_RET_NO_RSA_CERT")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException TrsysRetNoRsaCert {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("TRSYS_RET_NO_RSA_CERT.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("TRSYS_RET_NO_RSA_KEY")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException TrsysRetNoRsaKey {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("TRSYS_RET_NO_RSA_KEY.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("TRSYS_RET_PARAM_INVALID")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException TrsysRetParamInvalid {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("TRSYS_RET_PARAM_INVALID.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("TRSYS_RET_RSA_PADDING_ERROR")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException TrsysRetRsaPaddingError {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("TRSYS_RET_RSA_PADDING_ERROR.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("TRSYS_RET_TAMPERED")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException TrsysRetTampered {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("TRSYS_RET_TAMPERED.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Last bound constant. If the Java class declares more constants than are bound here,
		/// Values() and ValueOf still reach them, but they have no named property.
		/// </summary>
		[global::Android.Runtime.Register ("TRSYS_RET_VERIFY_KEY_FAIL")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException TrsysRetVerifyKeyFail {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (_members.StaticFields.GetObjectValue ("TRSYS_RET_VERIFY_KEY_FAIL.Lcom/jalrera/dal/exceptions/EPedDevException;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// The new modifier hides the class_ref inherited from Java.Lang.Enum, so code reaching
		/// through this type gets this enum's own jclass handle instead of java.lang.Enum's. The
		/// handle belongs to _members, so callers must not delete it.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The runtime reads this to resolve field and method IDs against this Java class. The
		/// attributes only hide it from the debugger and from editor completion.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java.Lang.Object compares an instance's class with this threshold when choosing between
		/// virtual and non-virtual Java calls. Here it is the class held by _members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed counterpart of ThresholdClass. Because the type is sealed, no derived
		/// managed type can ever be seen here.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime calls this through GetObject when it needs a managed peer for a Java
		/// reference, and transfer says whether that reference is borrowed or owned. No public
		/// constructor exists, so C# code cannot create new enum values and only obtains existing
		/// Java constants.
		/// </summary>
		internal EPedDevException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Built once, when the type is initialised, from the slash-form JNI class name and the
		/// managed type, which lets the runtime map Java instances of that class back to
		/// EPedDevException. Every getter and method here resolves through this one table, which
		/// keeps the field and method IDs it has already looked up.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/exceptions/EPedDevException", typeof (EPedDevException));

		/// <summary>
		/// Reads the int carried by a constant by calling its Java getter, so the value comes
		/// wholly from the Java side. Nothing here maps a code back to a constant; doing so means
		/// scanning Values() and comparing each element's ErrCodeFromBasement.
		/// </summary>
		public unsafe int ErrCodeFromBasement {
			// The empty third argument registers no managed override callback, so a read always
			// runs the Java method, and this sealed class offers nothing to override.
			[global::Android.Runtime.Register ("getErrCodeFromBasement", "()I", "")]
			get {
				const string __id = "getErrCodeFromBasement.()I";
				// InvokeAbstractInt32Method makes a plain virtual JNI call, so whichever Java body
				// the constant's class provides is the one that runs. The null argument pointer
				// matches the "()I" signature, which takes no parameters.
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Returns the message string held by the Java constant, fetched anew on each read.
		/// </summary>
		public unsafe string ErrMsg {
			[global::Android.Runtime.Register ("getErrMsg", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getErrMsg.()Ljava/lang/String;";
				// GetString converts the returned java.lang.String into a .NET string and, through
				// TransferLocalRef, releases the local reference. A null return from Java yields
				// null here, so code that shows the message should allow for that.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Looks a constant up by its exact Java name, with case significant. For example,
		/// "PED_ERR_KEY_LEN" returns the same constant as PedErrKeyLen, while the C# spelling
		/// "PedErrKeyLen" matches no constant. An unknown name makes the Java valueOf throw
		/// IllegalArgumentException, which reaches the caller as a Java exception.
		/// </summary>
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/EPedDevException;", "")]
		public static unsafe global::Com.Jalrera.Dal.Exceptions.EPedDevException ValueOf (string name) {
			// NewString makes a JNI local reference for the argument, and it must stay valid until
			// the Java call returns.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				// There is one stack slot for the single String parameter. Being stack memory, it
				// needs no freeing and lives only for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// The lookup string is the Java method name joined to its JNI signature, which
				// takes a String and returns this enum type.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/EPedDevException;", __args);
				// Ownership of the returned local reference passes to GetObject, which yields the
				// managed peer for the matching constant.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs whether valueOf returns or throws. This frees the argument's local
				// reference, so repeated calls on one thread do not pile up entries in its local
				// reference table.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		/// <summary>
		/// The Java values() method hands back a fresh array on every call, holding every constant
		/// in declaration order. Its length and order therefore reflect the Java class, not the
		/// property list in this file.
		/// </summary>
		[global::Android.Runtime.Register ("values", "()[Lcom/jalrera/dal/exceptions/EPedDevException;", "")]
		public static unsafe global::Com.Jalrera.Dal.Exceptions.EPedDevException[] Values () {
			const string __id = "values.()[Lcom/jalrera/dal/exceptions/EPedDevException;";
			// The null argument list matches the "()" part of the signature, since values() takes
			// no parameters.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// GetArray turns the Java array into a managed EPedDevException array, wrapping each
			// element as the element type given, and TransferLocalRef releases the array
			// reference. Because each call repeats the JNI call and the wrapping, a caller that
			// scans the result often, for example to find the constant whose ErrCodeFromBasement
			// equals a given int, can keep one copy.
			return (global::Com.Jalrera.Dal.Exceptions.EPedDevException[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Exceptions.EPedDevException));
		}

	}
}
