/*
 * Exposes the Java interface com/jalrera/dal/IPedCustomization to C#, routing its five methods
 * through IPedCustomizationInvoker. Four of them take two byte arrays. signForSIBS alone takes an
 * int and returns bytes, and writeKeybyAsymforWL alone returns an entity object, WriteKEKOutput.
 * No state is shared between calls.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Jalrera.Dal.Entity;

namespace Com.Jalrera.Dal {
	/// <summary>
	/// This interface is not derived from IPed. Its members are reachable only through an object
	/// bound to com/jalrera/dal/IPedCustomization.
	/// </summary>
	[Register ("com/jalrera/dal/IPedCustomization", "", "Com.Jalrera.Dal.IPedCustomizationInvoker")]
	public interface IPedCustomization : IJavaObject, IDisposable, IJavaPeerable {
		[Register ("signForSIBS", "([BI)[B", "GetSignForSIBS_arrayBIHandler:Com.Jalrera.Dal.IPedCustomizationInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] SignForSIBS (byte[] p0, int p1);

		[Register ("writeKeyByAsymForDM", "([B[B)V", "GetWriteKeyByAsymForDM_arrayBarrayBHandler:Com.Jalrera.Dal.IPedCustomizationInvoker, ZenbeNia.Droid.JalreraBindings")]
		void WriteKeyByAsymForDM (byte[] p0, byte[] p1);

		[Register ("writeKeyByAsymForSIBS", "([B[B)V", "GetWriteKeyByAsymForSIBS_arrayBarrayBHandler:Com.Jalrera.Dal.IPedCustomizationInvoker, ZenbeNia.Droid.JalreraBindings")]
		void WriteKeyByAsymForSIBS (byte[] p0, byte[] p1);

		/// <summary>
		/// The Java name keeps its own casing, writeKeybyAsymforWL as against
		/// writeKeyByAsymForSIBS. JNI matching is case-sensitive, so neither Register string may be
		/// normalised.
		/// </summary>
		[Register ("writeKeybyAsymforWL", "([B[B)Lcom/jalrera/dal/entity/WriteKEKOutput;", "GetWriteKeybyAsymforWL_arrayBarrayBHandler:Com.Jalrera.Dal.IPedCustomizationInvoker, ZenbeNia.Droid.JalreraBindings")]
		WriteKEKOutput WriteKeybyAsymforWL (byte[] p0, byte[] p1);

		[Register ("writeKeybySymforWL", "([B[B)V", "GetWriteKeybySymforWL_arrayBarrayBHandler:Com.Jalrera.Dal.IPedCustomizationInvoker, ZenbeNia.Droid.JalreraBindings")]
		void WriteKeybySymforWL (byte[] p0, byte[] p1);
	}
}
