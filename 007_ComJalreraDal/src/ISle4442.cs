/*
 * Binds the Java ISle4442 interface, with the interface and every member marked Obsolete, so each
 * use is flagged at build time. Every method takes an int as its first argument. Open and Close
 * take only that int and return nothing. Reset and the two reads return byte arrays, while the
 * update, verify and two write calls pass byte arrays to Java.
 */
using System;
using Android.Runtime;

namespace Com.Jalrera.Dal
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISle4442']"
	[Register ("com/jalrera/dal/ISle4442", "", "Com.Jalrera.Dal.ISle4442Invoker")]
	[global::System.Obsolete("This class is obsoleted in this android platform")]
	public interface ISle4442 : global::Android.Runtime.IJavaObject, global::System.IDisposable
	{
		[global::System.Obsolete ("deprecated")]
		[Register ("sle4442Close", "(I)V", "GetSle4442Close_IHandler:Com.Jalrera.Dal.ISle4442Invoker, ZenbeNia.Droid.JalreraBindings")]
		void Sle4442Close (int p0);

		[global::System.Obsolete ("deprecated")]
		[Register ("sle4442Open", "(I)V", "GetSle4442Open_IHandler:Com.Jalrera.Dal.ISle4442Invoker, ZenbeNia.Droid.JalreraBindings")]
		void Sle4442Open (int p0);

		/// <summary>
		/// Three Java ints in, Java byte[] out, marshaled as a C# byte[].
		/// </summary>
		[global::System.Obsolete ("deprecated")]
		[Register ("sle4442ReadMMem", "(III)[B", "GetSle4442ReadMMem_IIIHandler:Com.Jalrera.Dal.ISle4442Invoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] Sle4442ReadMMem (int p0, int p1, int p2);

		/// <summary>
		/// Takes a single int, unlike Sle4442ReadMMem, which takes three.
		/// </summary>
		[global::System.Obsolete ("deprecated")]
		[Register ("sle4442ReadProMMem", "(I)[B", "GetSle4442ReadProMMem_IHandler:Com.Jalrera.Dal.ISle4442Invoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] Sle4442ReadProMMem (int p0);

		/// <summary>
		/// Reset returns a byte array rather than void.
		/// </summary>
		[global::System.Obsolete ("deprecated")]
		[Register ("sle4442Reset", "(I)[B", "GetSle4442Reset_IHandler:Com.Jalrera.Dal.ISle4442Invoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] Sle4442Reset (int p0);

		/// <summary>
		/// Sle4442UpdateSc and Sle4442VerifySc share the signature (I[B)V: an int and a byte array,
		/// with no result.
		/// </summary>
		[global::System.Obsolete ("deprecated")]
		[Register ("sle4442UpdateSc", "(I[B)V", "GetSle4442UpdateSc_IarrayBHandler:Com.Jalrera.Dal.ISle4442Invoker, ZenbeNia.Droid.JalreraBindings")]
		void Sle4442UpdateSc (int p0, byte[] p1);

		[global::System.Obsolete ("deprecated")]
		[Register ("sle4442VerifySc", "(I[B)V", "GetSle4442VerifySc_IarrayBHandler:Com.Jalrera.Dal.ISle4442Invoker, ZenbeNia.Droid.JalreraBindings")]
		void Sle4442VerifySc (int p0, byte[] p1);

		/// <summary>
		/// Sle4442WriteMMem and Sle4442WriteProMMem share (III[B)V, even though their read
		/// counterparts take different argument counts.
		/// </summary>
		[global::System.Obsolete ("deprecated")]
		[Register ("sle4442WriteMMem", "(III[B)V", "GetSle4442WriteMMem_IIIarrayBHandler:Com.Jalrera.Dal.ISle4442Invoker, ZenbeNia.Droid.JalreraBindings")]
		void Sle4442WriteMMem (int p0, int p1, int p2, byte[] p3);

		[global::System.Obsolete ("deprecated")]
		[Register ("sle4442WriteProMMem", "(III[B)V", "GetSle4442WriteProMMem_IIIarrayBHandler:Com.Jalrera.Dal.ISle4442Invoker, ZenbeNia.Droid.JalreraBindings")]
		void Sle4442WriteProMMem (int p0, int p1, int p2, byte[] p3);
	}
}
