/*
 * Binds the Java interface com/jalrera/dal/proxy/IDALProxy to C#, so managed code can read its
 * single Dal property and get the IDAL object that the Java getDal method returns.
 */
using System;
using Android.Runtime;

namespace Com.Jalrera.Dal.Proxy
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal.proxy']/interface[@name='IDALProxy']"
	[Android.Runtime.Register ("com/jalrera/dal/proxy/IDALProxy", "", "Com.Jalrera.Dal.Proxy.IDALProxyInvoker")]
	public interface IDALProxy : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.proxy']/interface[@name='IDALProxy']/method[@name='getDal' and count(parameter)=0]"
		global::Com.Jalrera.Dal.IDAL Dal {
			// The connector string is looked up by name at run time, so renaming IDALProxyInvoker,
			// its handler or the assembly breaks the call without a compile error.
			[Register ("getDal", "()Lcom/jalrera/dal/IDAL;", "GetGetDalHandler:Com.Jalrera.Dal.Proxy.IDALProxyInvoker, ZenbeNia.Droid.JalreraBindings")] get;
		}
	}
}
