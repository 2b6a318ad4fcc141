/*
 * Binds a Java interface with two members: ReadPuk takes one signed Java byte (sbyte) and returns
 * a PukInfo entity wrapper, and WritePuk sends an sbyte plus a byte array, per the signatures (B)
 * and (B[B).
 */
using System;
using Android.Runtime;

namespace Com.Jalrera.Dal
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPuk']"
	[Register ("com/jalrera/dal/IPuk", "", "Com.Jalrera.Dal.IPukInvoker")]
	public interface IPuk : global::Android.Runtime.IJavaObject, global::System.IDisposable
	{
		[Register ("readPuk", "(B)Lcom/jalrera/dal/entity/PukInfo;", "GetReadPuk_BHandler:Com.Jalrera.Dal.IPukInvoker, ZenbeNia.Droid.JalreraBindings")]
		global::Com.Jalrera.Dal.Entity.PukInfo ReadPuk (sbyte p0);

		[Register ("writePuk", "(B[B)V", "GetWritePuk_BarrayBHandler:Com.Jalrera.Dal.IPukInvoker, ZenbeNia.Droid.JalreraBindings")]
		void WritePuk (sbyte p0, byte[] p1);
	}
}
