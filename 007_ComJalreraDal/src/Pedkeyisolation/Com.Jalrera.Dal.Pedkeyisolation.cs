using System;
using Android.Runtime;

namespace Com.Jalrera.Dal.Pedkeyisolation
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedKeyIsolation']"
	[Obsolete ("This class is obsoleted in this android platform")]
	[Android.Runtime.Register ("com/jalrera/dal/pedkeyisolation/IPedKeyIsolation", "", "Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolationInvoker")]
	public interface IPedKeyIsolation : global::Com.Jalrera.Dal.IPed, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedKeyIsolation']/method[@name='changeRSAKeyOwner' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("changeRSAKeyOwner", "(ILjava/lang/String;)V", "GetChangeRSAKeyOwner_ILjava_lang_String_Handler:Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolationInvoker, ZenbeNia.Droid.JalreraBindings")]
		void ChangeRSAKeyOwner (int p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedKeyIsolation']/method[@name='changeTDKOwner' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("changeTDKOwner", "(ILjava/lang/String;)V", "GetChangeTDKOwner_ILjava_lang_String_Handler:Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolationInvoker, ZenbeNia.Droid.JalreraBindings")]
		void ChangeTDKOwner (int p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedKeyIsolation']/method[@name='getAllocatedKeys' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.entity.EPedKeySort']]"
		[Register ("getAllocatedKeys", "(Lcom/jalrera/dal/entity/EPedKeySort;)Ljava/util/List;", "GetGetAllocatedKeys_Lcom_jalrera_dal_entity_EPedKeySort_Handler:Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolationInvoker, ZenbeNia.Droid.JalreraBindings")]
		global::System.Collections.Generic.IList<global::Com.Jalrera.Dal.Entity.AllocatedKeyInfo> GetAllocatedKeys (global::Com.Jalrera.Dal.Entity.EPedKeySort p0);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedSlotAllocatorManager']"
	[Obsolete ("This class is obsoleted in this android platform")]
	[Android.Runtime.Register ("com/jalrera/dal/pedkeyisolation/IPedSlotAllocatorManager", "", "Com.Jalrera.Dal.Pedkeyisolation.IPedSlotAllocatorManagerInvoker")]
	public interface IPedSlotAllocatorManager : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedSlotAllocatorManager']/method[@name='getAESSlotAllocator' and count(parameter)=0]"
		global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator AESSlotAllocator {
			// The Register attribute sits on the get accessor, not the property, because the Java
			// side has only the method getAESSlotAllocator. The JNI signature
			// "()Lcom/jalrera/dal/pedkeyisolation/ISlotAllocator;" means no arguments and an
			// ISlotAllocator return. The connector names a handler in the Invoker type inside the
			// ZenbeNia.Droid.JalreraBindings assembly, so renaming that assembly or the handler
			// breaks the binding at run time, not at compile time. Because the whole interface is
			// marked Obsolete, every use of this property compiles with a warning.
			[Register ("getAESSlotAllocator", "()Lcom/jalrera/dal/pedkeyisolation/ISlotAllocator;", "GetGetAESSlotAllocatorHandler:Com.Jalrera.Dal.Pedkeyisolation.IPedSlotAllocatorManagerInvoker, ZenbeNia.Droid.JalreraBindings")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedSlotAllocatorManager']/method[@name='getRSASlotAllocator' and count(parameter)=0]"
		global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator RSASlotAllocator {
			// This is bound as a property because getRSASlotAllocator takes no parameters. The
			// SM2, TMK and TWK getters further down take an int, so they stay as methods. Moving
			// between property and method changes only the C# surface. The Java name and the JNI
			// signature in this attribute must stay exactly as they are, or the lookup into the
			// Java interface fails. Reading the property is a call into Java, not a field read.
			[Register ("getRSASlotAllocator", "()Lcom/jalrera/dal/pedkeyisolation/ISlotAllocator;", "GetGetRSASlotAllocatorHandler:Com.Jalrera.Dal.Pedkeyisolation.IPedSlotAllocatorManagerInvoker, ZenbeNia.Droid.JalreraBindings")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedSlotAllocatorManager']/method[@name='getSlotAllocatorLock' and count(parameter)=0]"
		int SlotAllocatorLock {
			// The JNI return code "I" is a Java int, which maps one-to-one onto the C# int of this
			// property. Each read calls getSlotAllocatorLock in Java again, because nothing is
			// stored on the C# side. A repeated read, or a debugger watch that evaluates the
			// property, therefore makes another call. The interface also declares
			// ReleaseSlotAllocatorLock, which returns an int as well. This getter and that method
			// are bound separately, with their own handlers.
			[Register ("getSlotAllocatorLock", "()I", "GetGetSlotAllocatorLockHandler:Com.Jalrera.Dal.Pedkeyisolation.IPedSlotAllocatorManagerInvoker, ZenbeNia.Droid.JalreraBindings")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedSlotAllocatorManager']/method[@name='getTIKSlotAllocator' and count(parameter)=0]"
		global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator TIKSlotAllocator {
			// This has the same shape as the AES and RSA getters. It takes no arguments and
			// returns an ISlotAllocator peer, so it is exposed as a read-only property. The
			// connector string must match a static handler name in
			// IPedSlotAllocatorManagerInvoker, and the part after the colon must name the assembly
			// that holds it.
			[Register ("getTIKSlotAllocator", "()Lcom/jalrera/dal/pedkeyisolation/ISlotAllocator;", "GetGetTIKSlotAllocatorHandler:Com.Jalrera.Dal.Pedkeyisolation.IPedSlotAllocatorManagerInvoker, ZenbeNia.Droid.JalreraBindings")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedSlotAllocatorManager']/method[@name='getTLKSlotAllocator' and count(parameter)=0]"
		global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator TLKSlotAllocator {
			// This is the last of the parameterless allocator getters. Any new Java getter of this
			// kind would need its own Register entry with the exact Java name and JNI signature. A
			// property without that entry is not connected to Java.
			[Register ("getTLKSlotAllocator", "()Lcom/jalrera/dal/pedkeyisolation/ISlotAllocator;", "GetGetTLKSlotAllocatorHandler:Com.Jalrera.Dal.Pedkeyisolation.IPedSlotAllocatorManagerInvoker, ZenbeNia.Droid.JalreraBindings")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedSlotAllocatorManager']/method[@name='getSM2SlotAllocator' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getSM2SlotAllocator", "(I)Lcom/jalrera/dal/pedkeyisolation/ISlotAllocator;", "GetGetSM2SlotAllocator_IHandler:Com.Jalrera.Dal.Pedkeyisolation.IPedSlotAllocatorManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
		global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator GetSM2SlotAllocator (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedSlotAllocatorManager']/method[@name='getTMKSlotAllocator' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getTMKSlotAllocator", "(I)Lcom/jalrera/dal/pedkeyisolation/ISlotAllocator;", "GetGetTMKSlotAllocator_IHandler:Com.Jalrera.Dal.Pedkeyisolation.IPedSlotAllocatorManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
		global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator GetTMKSlotAllocator (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedSlotAllocatorManager']/method[@name='getTWKSlotAllocator' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getTWKSlotAllocator", "(I)Lcom/jalrera/dal/pedkeyisolation/ISlotAllocator;", "GetGetTWKSlotAllocator_IHandler:Com.Jalrera.Dal.Pedkeyisolation.IPedSlotAllocatorManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
		global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator GetTWKSlotAllocator (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedSlotAllocatorManager']/method[@name='releaseSlotAllocatorLock' and count(parameter)=0]"
		[Register ("releaseSlotAllocatorLock", "()I", "GetReleaseSlotAllocatorLockHandler:Com.Jalrera.Dal.Pedkeyisolation.IPedSlotAllocatorManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
		int ReleaseSlotAllocatorLock ();
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='ISlotAllocator']"
	[Obsolete ("This class is obsoleted in this android platform")]
	[Android.Runtime.Register ("com/jalrera/dal/pedkeyisolation/ISlotAllocator", "", "Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocatorInvoker")]
	public interface ISlotAllocator : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='ISlotAllocator']/method[@name='changeKeyOwner' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("changeKeyOwner", "(ILjava/lang/String;)I", "GetChangeKeyOwner_ILjava_lang_String_Handler:Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocatorInvoker, ZenbeNia.Droid.JalreraBindings")]
		int ChangeKeyOwner (int p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='ISlotAllocator']/method[@name='deallocate' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("deallocate", "(I)I", "GetDeallocate_IHandler:Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocatorInvoker, ZenbeNia.Droid.JalreraBindings")]
		int Deallocate (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='ISlotAllocator']/method[@name='deallocateAll' and count(parameter)=0]"
		[Register ("deallocateAll", "()I", "GetDeallocateAllHandler:Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocatorInvoker, ZenbeNia.Droid.JalreraBindings")]
		int DeallocateAll ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='ISlotAllocator']/method[@name='find' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("find", "(I)I", "GetFind_IHandler:Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocatorInvoker, ZenbeNia.Droid.JalreraBindings")]
		int Find (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='ISlotAllocator']/method[@name='preallocate' and count(parameter)=0]"
		[Register ("preallocate", "()I", "GetPreallocateHandler:Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocatorInvoker, ZenbeNia.Droid.JalreraBindings")]
		int Preallocate ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='ISlotAllocator']/method[@name='setAllocated' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("setAllocated", "(II)I", "GetSetAllocated_IIHandler:Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocatorInvoker, ZenbeNia.Droid.JalreraBindings")]
		int SetAllocated (int p0, int p1);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='ISlotAllocatorProvider']"
	[Obsolete ("This class is obsoleted in this android platform")]
	[Android.Runtime.Register ("com/jalrera/dal/pedkeyisolation/ISlotAllocatorProvider", "", "Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocatorProviderInvoker")]
	public interface ISlotAllocatorProvider : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='ISlotAllocatorProvider']/method[@name='changeKeyOwner' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[Register ("changeKeyOwner", "(Landroid/os/Bundle;)I", "GetChangeKeyOwner_Landroid_os_Bundle_Handler:Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocatorProviderInvoker, ZenbeNia.Droid.JalreraBindings")]
		int ChangeKeyOwner (global::Android.OS.Bundle p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='ISlotAllocatorProvider']/method[@name='deallocate' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[Register ("deallocate", "(Landroid/os/Bundle;)I", "GetDeallocate_Landroid_os_Bundle_Handler:Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocatorProviderInvoker, ZenbeNia.Droid.JalreraBindings")]
		int Deallocate (global::Android.OS.Bundle p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='ISlotAllocatorProvider']/method[@name='deallocateAll' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[Register ("deallocateAll", "(Landroid/os/Bundle;)I", "GetDeallocateAll_Landroid_os_Bundle_Handler:Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocatorProviderInvoker, ZenbeNia.Droid.JalreraBindings")]
		int DeallocateAll (global::Android.OS.Bundle p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='ISlotAllocatorProvider']/method[@name='find' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[Register ("find", "(Landroid/os/Bundle;)I", "GetFind_Landroid_os_Bundle_Handler:Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocatorProviderInvoker, ZenbeNia.Droid.JalreraBindings")]
		int Find (global::Android.OS.Bundle p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='ISlotAllocatorProvider']/method[@name='getAllocatedKeys' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[Register ("getAllocatedKeys", "(Landroid/os/Bundle;)Ljava/util/List;", "GetGetAllocatedKeys_Landroid_os_Bundle_Handler:Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocatorProviderInvoker, ZenbeNia.Droid.JalreraBindings")]
		global::System.Collections.Generic.IList<global::Com.Jalrera.Dal.Entity.AllocatedKeyInfo> GetAllocatedKeys (global::Android.OS.Bundle p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='ISlotAllocatorProvider']/method[@name='preallocate' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[Register ("preallocate", "(Landroid/os/Bundle;)I", "GetPreallocate_Landroid_os_Bundle_Handler:Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocatorProviderInvoker, ZenbeNia.Droid.JalreraBindings")]
		int Preallocate (global::Android.OS.Bundle p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='ISlotAllocatorProvider']/method[@name='setAllocated' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[Register ("setAllocated", "(Landroid/os/Bundle;)I", "GetSetAllocated_Landroid_os_Bundle_Handler:Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocatorProviderInvoker, ZenbeNia.Droid.JalreraBindings")]
		int SetAllocated (global::Android.OS.Bundle p0);
	}
}
