/*
 * Bridges a Java object that implements IPed to managed callers, and managed IPed implementations
 * back to Java. Each public method calls into Java. On first use it resolves a JNI method ID and
 * caches it in an id_ field. It then packs the arguments into a JValue array, calls the method on
 * Handle, and wraps the returned object or copies the returned byte array. Finally it copies
 * byte-array arguments back and deletes the local references it created. The static n_ methods run
 * when Java calls a managed IPed: they read the incoming handles without taking ownership, call
 * the managed method and write array changes back to Java. Each Get...Handler method builds one of
 * those callbacks as a delegate on first request and keeps it in a cb_ field.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal {
	partial class IPedInvoker {
		/// <summary>
		/// Calls the Java getAesDUKPTMac and wraps its result as a DUKPTResult. Java works on a
		/// copy of p1, so bytes it writes reach the caller only through the copy-back after the
		/// call.
		/// </summary>
		public unsafe global::Com.Jalrera.Dal.Entity.DUKPTResult? GetAesDUKPTMac (sbyte p0, byte[]? p1, global::Com.Jalrera.Dal.Entity.EAlgorithmType? p2, sbyte p3)
		{
			// The descriptor must match the Java method exactly. B is a byte, [B a byte array, and
			// the L...; entry an EAlgorithmType object. The type after the closing parenthesis is
			// the return type.
			if (id_getAesDUKPTMac_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_B == IntPtr.Zero)
				id_getAesDUKPTMac_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_B = JNIEnv.GetMethodID (class_ref, "getAesDUKPTMac", "(B[BLcom/jalrera/dal/entity/EAlgorithmType;B)Lcom/jalrera/dal/entity/DUKPTResult;");
			// Copies p1 into a new Java byte array; the local reference returned here must be
			// deleted after the call.
			IntPtr native_p1 = JNIEnv.NewArray (p1!);
			// Slots are filled in descriptor order because JNI reads arguments by position;
			// swapping two slots would hand values to the wrong Java parameters.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			// The EAlgorithmType wrapper goes in as its Java object reference, not as a converted
			// value.
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			// TransferLocalRef gives the reference Java returned to the DUKPTResult wrapper, so
			// this method does not delete it.
			global::Com.Jalrera.Dal.Entity.DUKPTResult? __ret = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.DUKPTResult> (JNIEnv.CallObjectMethod  (Handle, id_getAesDUKPTMac_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_B, __args), JniHandleOwnership.TransferLocalRef);
			if (p1 != null) {
				// The copy-back must happen before DeleteLocalRef, because native_p1 cannot be
				// used once its reference is deleted.
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			return __ret;
		}

		/// <summary>
		/// Returns the delegate that Java uses to call n_GetAesDUKPTPin, building it only when the
		/// cb_ field is still null. The delegate type must accept the same parameter list as that
		/// method: two pointers, a byte, three handles, a byte and a long, returning a handle.
		/// </summary>
		static Delegate GetGetAesDUKPTPin_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EAlgorithmType_BJHandler ()
		{
			if (cb_getAesDUKPTPin_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EAlgorithmType_BJ == null)
				cb_getAesDUKPTPin_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EAlgorithmType_BJ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPBLLLBJ_L (n_GetAesDUKPTPin_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EAlgorithmType_BJ));
			return cb_getAesDUKPTPin_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EAlgorithmType_BJ;
		}

		/// <summary>
		/// Runs when Java invokes getAesDUKPTPin on a managed IPed. The incoming references belong
		/// to the JNI call, so DoNotTransfer leaves their release to the caller.
		/// </summary>
		static IntPtr n_GetAesDUKPTPin_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EAlgorithmType_BJ (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, sbyte p4, long p5)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// GetArray gives a managed copy, separate from the Java array, so edits made by the
			// managed method must be copied back explicitly.
			byte[]? p2 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Com.Jalrera.Dal.Entity.EAlgorithmType? p3 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EAlgorithmType> (native_p3, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the managed DUKPTResult into a local reference, which becomes
			// the Java return value.
			IntPtr __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GetAesDUKPTPin (p0, p1!, p2!, p3!, p4, p5));
			// Writes any bytes the managed implementation changed in p2 back into the Java array,
			// so the Java caller sees them.
			if (p2 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
			return __ret;
		}

		/// <summary>
		/// Passes a byte, a string, a byte array, an EAlgorithmType, a byte and a long to the Java
		/// getAesDUKPTPin. The long p5 matches the J at the end of the descriptor's parameter list.
		/// </summary>
		public unsafe global::Com.Jalrera.Dal.Entity.DUKPTResult? GetAesDUKPTPin (sbyte p0, string? p1, byte[]? p2, global::Com.Jalrera.Dal.Entity.EAlgorithmType? p3, sbyte p4, long p5)
		{
			if (id_getAesDUKPTPin_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EAlgorithmType_BJ == IntPtr.Zero)
				id_getAesDUKPTPin_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EAlgorithmType_BJ = JNIEnv.GetMethodID (class_ref, "getAesDUKPTPin", "(BLjava/lang/String;[BLcom/jalrera/dal/entity/EAlgorithmType;BJ)Lcom/jalrera/dal/entity/DUKPTResult;");
			// The string gets its own local reference, released right after the call.
			IntPtr native_p1 = JNIEnv.NewString (p1!);
			IntPtr native_p2 = JNIEnv.NewArray (p2!);
			JValue* __args = stackalloc JValue [6];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			__args [5] = new JValue (p5);
			global::Com.Jalrera.Dal.Entity.DUKPTResult? __ret = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.DUKPTResult> (JNIEnv.CallObjectMethod  (Handle, id_getAesDUKPTPin_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EAlgorithmType_BJ, __args), JniHandleOwnership.TransferLocalRef);
			// This release does not depend on p2, unlike the array branch below.
			JNIEnv.DeleteLocalRef (native_p1);
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			return __ret;
		}

		/// <summary>
		/// Builds the getDUKPTKsn callback delegate once and reuses it afterwards.
		/// </summary>
		static Delegate GetGetDUKPTKsn_BHandler ()
		{
			if (cb_getDUKPTKsn_B == null)
				cb_getDUKPTKsn_B = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPB_L (n_GetDUKPTKsn_B));
			return cb_getDUKPTKsn_B;
		}

		/// <summary>
		/// There is no array argument here, so nothing is copied back. The managed result is copied
		/// into a new Java array, and that array's handle is returned.
		/// </summary>
		static IntPtr n_GetDUKPTKsn_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.GetDUKPTKsn (p0));
		}

		/// <summary>
		/// Calls getDUKPTKsn, whose descriptor "(B)[B" means one byte in and a byte array out.
		/// </summary>
		public unsafe byte[]? GetDUKPTKsn (sbyte p0)
		{
			if (id_getDUKPTKsn_B == IntPtr.Zero)
				id_getDUKPTKsn_B = JNIEnv.GetMethodID (class_ref, "getDUKPTKsn", "(B)[B");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// GetArray copies the returned Java array into a new managed byte[]. With
			// TransferLocalRef, it also takes over deleting the returned reference.
			return (byte[]?) JNIEnv.GetArray  (JNIEnv.CallObjectMethod (Handle, id_getDUKPTKsn_B, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Builds and caches the delegate for the getDUKPTMac overload whose third argument is a
		/// byte.
		/// </summary>
		static Delegate GetGetDUKPTMac_BarrayBBHandler ()
		{
			if (cb_getDUKPTMac_BarrayBB == null)
				cb_getDUKPTMac_BarrayBB = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPBLB_L (n_GetDUKPTMac_BarrayBB));
			return cb_getDUKPTMac_BarrayBB;
		}

		/// <summary>
		/// Callback for the getDUKPTMac overload with a trailing byte. It follows the same wrap,
		/// call and copy-back steps as the other callbacks.
		/// </summary>
		static IntPtr n_GetDUKPTMac_BarrayBB (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1, sbyte p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p1 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GetDUKPTMac (p0, p1!, p2));
			if (p1 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}

		/// <summary>
		/// This getDUKPTMac overload takes a trailing sbyte. It keeps its own cached ID, because
		/// JNI picks the Java overload by descriptor, and "(B[BB)" differs from the EDUKPTMacMode
		/// form.
		/// </summary>
		public unsafe global::Com.Jalrera.Dal.Entity.DUKPTResult? GetDUKPTMac (sbyte p0, byte[]? p1, sbyte p2)
		{
			if (id_getDUKPTMac_BarrayBB == IntPtr.Zero)
				id_getDUKPTMac_BarrayBB = JNIEnv.GetMethodID (class_ref, "getDUKPTMac", "(B[BB)Lcom/jalrera/dal/entity/DUKPTResult;");
			IntPtr native_p1 = JNIEnv.NewArray (p1!);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			global::Com.Jalrera.Dal.Entity.DUKPTResult? __ret = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.DUKPTResult> (JNIEnv.CallObjectMethod  (Handle, id_getDUKPTMac_BarrayBB, __args), JniHandleOwnership.TransferLocalRef);
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			return __ret;
		}

		/// <summary>
		/// Builds and caches the delegate for the getDUKPTMac overload that takes an EDUKPTMacMode.
		/// </summary>
		static Delegate GetGetDUKPTMac_BarrayBLcom_jalrera_dal_entity_EDUKPTMacMode_Handler ()
		{
			if (cb_getDUKPTMac_BarrayBLcom_jalrera_dal_entity_EDUKPTMacMode_ == null)
				cb_getDUKPTMac_BarrayBLcom_jalrera_dal_entity_EDUKPTMacMode_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPBLL_L (n_GetDUKPTMac_BarrayBLcom_jalrera_dal_entity_EDUKPTMacMode_));
			return cb_getDUKPTMac_BarrayBLcom_jalrera_dal_entity_EDUKPTMacMode_;
		}

		static IntPtr n_GetDUKPTMac_BarrayBLcom_jalrera_dal_entity_EDUKPTMacMode_ (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p1 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The mode arrives as a Java object handle and is wrapped as an EDUKPTMacMode without
			// taking ownership.
			global::Com.Jalrera.Dal.Entity.EDUKPTMacMode? p2 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EDUKPTMacMode> (native_p2, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GetDUKPTMac (p0, p1!, p2!));
			if (p1 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}

		/// <summary>
		/// Follows the same flow as the sbyte overload, except the third argument is passed as an
		/// EDUKPTMacMode object reference.
		/// </summary>
		public unsafe global::Com.Jalrera.Dal.Entity.DUKPTResult? GetDUKPTMac (sbyte p0, byte[]? p1, global::Com.Jalrera.Dal.Entity.EDUKPTMacMode? p2)
		{
			if (id_getDUKPTMac_BarrayBLcom_jalrera_dal_entity_EDUKPTMacMode_ == IntPtr.Zero)
				id_getDUKPTMac_BarrayBLcom_jalrera_dal_entity_EDUKPTMacMode_ = JNIEnv.GetMethodID (class_ref, "getDUKPTMac", "(B[BLcom/jalrera/dal/entity/EDUKPTMacMode;)Lcom/jalrera/dal/entity/DUKPTResult;");
			IntPtr native_p1 = JNIEnv.NewArray (p1!);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			global::Com.Jalrera.Dal.Entity.DUKPTResult? __ret = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.DUKPTResult> (JNIEnv.CallObjectMethod  (Handle, id_getDUKPTMac_BarrayBLcom_jalrera_dal_entity_EDUKPTMacMode_, __args), JniHandleOwnership.TransferLocalRef);
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			return __ret;
		}

		/// <summary>
		/// Builds and caches the delegate for the getDUKPTPin overload that ends with an
		/// EDUKPTPinMode and an int.
		/// </summary>
		static Delegate GetGetDUKPTPin_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EDUKPTPinMode_IHandler ()
		{
			if (cb_getDUKPTPin_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EDUKPTPinMode_I == null)
				cb_getDUKPTPin_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EDUKPTPinMode_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPBLLLI_L (n_GetDUKPTPin_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EDUKPTPinMode_I));
			return cb_getDUKPTPin_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EDUKPTPinMode_I;
		}

		/// <summary>
		/// Callback for that overload. The int p4 needs no conversion and is handed to the managed
		/// method unchanged.
		/// </summary>
		static IntPtr n_GetDUKPTPin_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EDUKPTPinMode_I (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, int p4)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			byte[]? p2 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Com.Jalrera.Dal.Entity.EDUKPTPinMode? p3 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EDUKPTPinMode> (native_p3, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GetDUKPTPin (p0, p1!, p2!, p3!, p4));
			if (p2 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
			return __ret;
		}

		public unsafe global::Com.Jalrera.Dal.Entity.DUKPTResult? GetDUKPTPin (sbyte p0, string? p1, byte[]? p2, global::Com.Jalrera.Dal.Entity.EDUKPTPinMode? p3, int p4)
		{
			if (id_getDUKPTPin_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EDUKPTPinMode_I == IntPtr.Zero)
				id_getDUKPTPin_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EDUKPTPinMode_I = JNIEnv.GetMethodID (class_ref, "getDUKPTPin", "(BLjava/lang/String;[BLcom/jalrera/dal/entity/EDUKPTPinMode;I)Lcom/jalrera/dal/entity/DUKPTResult;");
			IntPtr native_p1 = JNIEnv.NewString (p1!);
			IntPtr native_p2 = JNIEnv.NewArray (p2!);
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			global::Com.Jalrera.Dal.Entity.DUKPTResult? __ret = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.DUKPTResult> (JNIEnv.CallObjectMethod  (Handle, id_getDUKPTPin_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EDUKPTPinMode_I, __args), JniHandleOwnership.TransferLocalRef);
			// The string reference is released after the call. The array reference is released
			// only inside the p2 branch, after its bytes are copied back.
			JNIEnv.DeleteLocalRef (native_p1);
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			return __ret;
		}

		/// <summary>
		/// Builds and caches the delegate for the seven-argument getDUKPTPin overload.
		/// </summary>
		static Delegate GetGetDUKPTPin_BLjava_lang_String_arrayBLjava_lang_Boolean_Ljava_lang_String_Ljava_lang_String_IHandler ()
		{
			if (cb_getDUKPTPin_BLjava_lang_String_arrayBLjava_lang_Boolean_Ljava_lang_String_Ljava_lang_String_I == null)
				cb_getDUKPTPin_BLjava_lang_String_arrayBLjava_lang_Boolean_Ljava_lang_String_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPBLLLLLI_L (n_GetDUKPTPin_BLjava_lang_String_arrayBLjava_lang_Boolean_Ljava_lang_String_Ljava_lang_String_I));
			return cb_getDUKPTPin_BLjava_lang_String_arrayBLjava_lang_Boolean_Ljava_lang_String_Ljava_lang_String_I;
		}

		/// <summary>
		/// Callback for the seven-argument getDUKPTPin. It reads three strings and one byte array
		/// into managed copies and wraps the Boolean object; only the byte array is written back
		/// afterwards.
		/// </summary>
		protected static IntPtr n_GetDUKPTPin_BLjava_lang_String_arrayBLjava_lang_Boolean_Ljava_lang_String_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4, IntPtr native_p5, int p6)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			byte[]? p2 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// p3 stays a Java.Lang.Boolean wrapper around the Java object rather than being turned
			// into a C# bool.
			global::Java.Lang.Boolean? p3 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_p3, JniHandleOwnership.DoNotTransfer);
			string? p4 = global::Android.Runtime.JNIEnv.GetString (native_p4, JniHandleOwnership.DoNotTransfer);
			string? p5 = global::Android.Runtime.JNIEnv.GetString (native_p5, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GetDUKPTPin (p0, p1!, p2!, p3!, p4!, p5!, p6));
			if (p2 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
			return __ret;
		}

		/// <summary>
		/// Seven-argument getDUKPTPin: a byte, a string, a byte array, a Boolean object, two
		/// strings and an int. It creates four local references and deletes each one after the
		/// call.
		/// </summary>
		public unsafe global::Com.Jalrera.Dal.Entity.DUKPTResult? GetDUKPTPin (sbyte p0, string? p1, byte[]? p2, global::Java.Lang.Boolean? p3, string? p4, string? p5, int p6)
		{
			if (id_getDUKPTPin_BLjava_lang_String_arrayBLjava_lang_Boolean_Ljava_lang_String_Ljava_lang_String_I == IntPtr.Zero)
				id_getDUKPTPin_BLjava_lang_String_arrayBLjava_lang_Boolean_Ljava_lang_String_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "getDUKPTPin", "(BLjava/lang/String;[BLjava/lang/Boolean;Ljava/lang/String;Ljava/lang/String;I)Lcom/jalrera/dal/entity/DUKPTResult;");
			// The local references are created before the JValue slots that hold them; the call
			// then reads them in descriptor order.
			IntPtr native_p1 = JNIEnv.NewString (p1!);
			IntPtr native_p2 = JNIEnv.NewArray (p2!);
			IntPtr native_p4 = JNIEnv.NewString (p4!);
			IntPtr native_p5 = JNIEnv.NewString (p5!);
			JValue* __args = stackalloc JValue [7];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			// The Boolean wrapper is passed as a Java object reference, so it needs no local
			// reference of its own.
			__args [3] = new JValue (p3);
			__args [4] = new JValue (native_p4);
			__args [5] = new JValue (native_p5);
			__args [6] = new JValue (p6);
			global::Com.Jalrera.Dal.Entity.DUKPTResult? __ret = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.DUKPTResult> (JNIEnv.CallObjectMethod  (Handle, id_getDUKPTPin_BLjava_lang_String_arrayBLjava_lang_Boolean_Ljava_lang_String_Ljava_lang_String_I, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p1);
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			// The two trailing strings are released last; their references stay valid until the
			// call has returned.
			JNIEnv.DeleteLocalRef (native_p4);
			JNIEnv.DeleteLocalRef (native_p5);
			return __ret;
		}

		/// <summary>
		/// Builds and caches the delegate for getInfoStackUKPT callbacks.
		/// </summary>
		static Delegate GetGetInfoStackUKPT_BBHandler ()
		{
			if (cb_getInfoStackUKPT_BB == null)
				cb_getInfoStackUKPT_BB = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPBB_L (n_GetInfoStackUKPT_BB));
			return cb_getInfoStackUKPT_BB;
		}

		/// <summary>
		/// Calls the managed implementation with two bytes and copies its byte[] result into a new
		/// Java array for the Java caller.
		/// </summary>
		static IntPtr n_GetInfoStackUKPT_BB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.GetInfoStackUKPT (p0, p1));
		}

		/// <summary>
		/// Calls getInfoStackUKPT with the descriptor "(BB)[B" and returns the Java result as a
		/// managed byte array.
		/// </summary>
		public unsafe byte[]? GetInfoStackUKPT (sbyte p0, sbyte p1)
		{
			if (id_getInfoStackUKPT_BB == IntPtr.Zero)
				id_getInfoStackUKPT_BB = JNIEnv.GetMethodID (class_ref, "getInfoStackUKPT", "(BB)[B");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			return (byte[]?) JNIEnv.GetArray  (JNIEnv.CallObjectMethod (Handle, id_getInfoStackUKPT_BB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Builds and caches the delegate for getKCV callbacks. Its parameter order is object,
		/// byte, byte, object, unlike the byte-first methods.
		/// </summary>
		static Delegate GetGetKCV_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayBHandler ()
		{
			if (cb_getKCV_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayB == null)
				cb_getKCV_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayB = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLBBL_L (n_GetKCV_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayB));
			return cb_getKCV_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayB;
		}

		/// <summary>
		/// Callback for getKCV. The EPedKeyType handle comes first and the byte array last,
		/// matching "(Lcom/.../EPedKeyType;BB[B)".
		/// </summary>
		static IntPtr n_GetKCV_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, sbyte p1, sbyte p2, IntPtr native_p3)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Jalrera.Dal.Entity.EPedKeyType? p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeyType> (native_p0, JniHandleOwnership.DoNotTransfer);
			byte[]? p3 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The byte[] result is copied into a new Java array with NewArray, which differs from
			// the DUKPTResult callbacks that use ToLocalJniHandle.
			IntPtr __ret = global::Android.Runtime.JNIEnv.NewArray (__this.GetKCV (p0!, p1, p2, p3!));
			if (p3 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p3, native_p3);
			return __ret;
		}

		/// <summary>
		/// Calls getKCV. The array argument sits in the last slot, so native_p3 goes into
		/// __args[3].
		/// </summary>
		public unsafe byte[]? GetKCV (global::Com.Jalrera.Dal.Entity.EPedKeyType? p0, sbyte p1, sbyte p2, byte[]? p3)
		{
			if (id_getKCV_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayB == IntPtr.Zero)
				id_getKCV_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayB = JNIEnv.GetMethodID (class_ref, "getKCV", "(Lcom/jalrera/dal/entity/EPedKeyType;BB[B)[B");
			IntPtr native_p3 = JNIEnv.NewArray (p3!);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (native_p3);
			// The returned Java array is copied into managed memory before p3 is synced back.
			byte[]? __ret = (byte[]?) JNIEnv.GetArray  (JNIEnv.CallObjectMethod (Handle, id_getKCV_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			if (p3 != null) {
				JNIEnv.CopyArray (native_p3, p3);
				JNIEnv.DeleteLocalRef (native_p3);
			}
			return __ret;
		}

		/// <summary>
		/// Builds and caches the delegate for getMac callbacks.
		/// </summary>
		static Delegate GetGetMac_BarrayBLcom_jalrera_dal_entity_EPedMacMode_Handler ()
		{
			if (cb_getMac_BarrayBLcom_jalrera_dal_entity_EPedMacMode_ == null)
				cb_getMac_BarrayBLcom_jalrera_dal_entity_EPedMacMode_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPBLL_L (n_GetMac_BarrayBLcom_jalrera_dal_entity_EPedMacMode_));
			return cb_getMac_BarrayBLcom_jalrera_dal_entity_EPedMacMode_;
		}

		/// <summary>
		/// Callback for getMac. It converts the result to a new Java byte array and writes p1
		/// changes back to the Java array.
		/// </summary>
		static IntPtr n_GetMac_BarrayBLcom_jalrera_dal_entity_EPedMacMode_ (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p1 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Com.Jalrera.Dal.Entity.EPedMacMode? p2 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedMacMode> (native_p2, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = global::Android.Runtime.JNIEnv.NewArray (__this.GetMac (p0, p1!, p2!));
			if (p1 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}

		/// <summary>
		/// Calls getMac with a byte, a byte array and an EPedMacMode. Unlike the DUKPT methods, it
		/// returns a plain byte array.
		/// </summary>
		public unsafe byte[]? GetMac (sbyte p0, byte[]? p1, global::Com.Jalrera.Dal.Entity.EPedMacMode? p2)
		{
			if (id_getMac_BarrayBLcom_jalrera_dal_entity_EPedMacMode_ == IntPtr.Zero)
				id_getMac_BarrayBLcom_jalrera_dal_entity_EPedMacMode_ = JNIEnv.GetMethodID (class_ref, "getMac", "(B[BLcom/jalrera/dal/entity/EPedMacMode;)[B");
			IntPtr native_p1 = JNIEnv.NewArray (p1!);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			byte[]? __ret = (byte[]?) JNIEnv.GetArray  (JNIEnv.CallObjectMethod (Handle, id_getMac_BarrayBLcom_jalrera_dal_entity_EPedMacMode_, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			return __ret;
		}

		/// <summary>
		/// Builds and caches the delegate for getMacAes callbacks.
		/// </summary>
		static Delegate GetGetMacAes_BarrayBBHandler ()
		{
			if (cb_getMacAes_BarrayBB == null)
				cb_getMacAes_BarrayBB = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPBLB_L (n_GetMacAes_BarrayBB));
			return cb_getMacAes_BarrayBB;
		}

		/// <summary>
		/// Callback for getMacAes. It follows the same steps as the getMac callback, but its third
		/// argument is a byte, not a mode object.
		/// </summary>
		static IntPtr n_GetMacAes_BarrayBB (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1, sbyte p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p1 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = global::Android.Runtime.JNIEnv.NewArray (__this.GetMacAes (p0, p1!, p2));
			if (p1 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}

		/// <summary>
		/// Calls getMacAes with the descriptor "(B[BB)[B": a byte, a byte array and a byte in, and
		/// a byte array out.
		/// </summary>
		public unsafe byte[]? GetMacAes (sbyte p0, byte[]? p1, sbyte p2)
		{
			if (id_getMacAes_BarrayBB == IntPtr.Zero)
				id_getMacAes_BarrayBB = JNIEnv.GetMethodID (class_ref, "getMacAes", "(B[BB)[B");
			IntPtr native_p1 = JNIEnv.NewArray (p1!);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			byte[]? __ret = (byte[]?) JNIEnv.GetArray  (JNIEnv.CallObjectMethod (Handle, id_getMacAes_BarrayBB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			// As in the other wrappers, p1 gets back whatever Java wrote into its copy before the
			// local reference is released.
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			return __ret;
		}

	}
}
