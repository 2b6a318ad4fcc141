/*
 * Binds the Java interface ICardAT24Cxx, which also extends IMemoryCard, with open, close, read
 * and write methods. Each is routed through a handler on ICardAT24CxxInvoker.
 */
using System;

using Android.Runtime;

namespace Com.Jalrera.Dal.Memorycard
{
	/// <summary>
	/// Binds com/jalrera/dal/memorycard/ICardAT24Cxx. It also extends IMemoryCard, so an implementer
	/// must satisfy both.
	/// </summary>
	[Register ("com/jalrera/dal/memorycard/ICardAT24Cxx", "", "Com.Jalrera.Dal.Memorycard.ICardAT24CxxInvoker")]
	public interface ICardAT24Cxx : IMemoryCard, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{

		[global::Android.Runtime.Register ("close", "()V", "GetCloseHandler:Com.Jalrera.Dal.Memorycard.ICardAT24CxxInvoker, ZenbeNia.Droid.JalreraBindings")]
		void Close ();

		/// <summary>
		/// "(IB)V" takes a Java int and then a signed byte.
		/// </summary>
		[global::Android.Runtime.Register ("open", "(IB)V", "GetOpen_IBHandler:Com.Jalrera.Dal.Memorycard.ICardAT24CxxInvoker, ZenbeNia.Droid.JalreraBindings")]
		void Open (int p0, sbyte p1);

		/// <summary>
		/// "(II)[B" takes two ints and returns a byte array. Write takes one int and an array.
		/// </summary>
		[global::Android.Runtime.Register ("read", "(II)[B", "GetRead_IIHandler:Com.Jalrera.Dal.Memorycard.ICardAT24CxxInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] Read (int p0, int p1);

		[global::Android.Runtime.Register ("write", "(I[B)V", "GetWrite_IarrayBHandler:Com.Jalrera.Dal.Memorycard.ICardAT24CxxInvoker, ZenbeNia.Droid.JalreraBindings")]
		void Write (int p0, byte[] p1);
	}
}
