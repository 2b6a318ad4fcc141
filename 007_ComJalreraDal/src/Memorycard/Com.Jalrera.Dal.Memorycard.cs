using System;
using Android.Runtime;

namespace Com.Jalrera.Dal.Memorycard
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC102']"
	[Android.Runtime.Register ("com/jalrera/dal/memorycard/ICardAT88SC102", "", "Com.Jalrera.Dal.Memorycard.ICardAT88SC102Invoker")]
	public interface ICardAT88SC102 : global::Com.Jalrera.Dal.Memorycard.IMemoryCard, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC102']/method[@name='blockErWrite' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("blockErWrite", "(I)V", "GetBlockErWrite_IHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC102Invoker, ZenbeNia.Droid.JalreraBindings")]
		void BlockErWrite (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC102']/method[@name='eraseAZSL2' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='byte[]']]"
		[Register ("eraseAZSL2", "(I[B)V", "GetEraseAZSL2_IarrayBHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC102Invoker, ZenbeNia.Droid.JalreraBindings")]
		void EraseAZSL2 (int p0, byte[] p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC102']/method[@name='fusePGM' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("fusePGM", "(I)V", "GetFusePGM_IHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC102Invoker, ZenbeNia.Droid.JalreraBindings")]
		void FusePGM (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC102']/method[@name='powerOff' and count(parameter)=0]"
		[Register ("powerOff", "()V", "GetPowerOffHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC102Invoker, ZenbeNia.Droid.JalreraBindings")]
		void PowerOff ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC102']/method[@name='powerOn' and count(parameter)=0]"
		[Register ("powerOn", "()V", "GetPowerOnHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC102Invoker, ZenbeNia.Droid.JalreraBindings")]
		void PowerOn ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC102']/method[@name='readString' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("readString", "(II)[B", "GetReadString_IIHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC102Invoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] ReadString (int p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC102']/method[@name='reset' and count(parameter)=0]"
		[Register ("reset", "()V", "GetResetHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC102Invoker, ZenbeNia.Droid.JalreraBindings")]
		void Reset ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC102']/method[@name='updateSC' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("updateSC", "([B)V", "GetUpdateSC_arrayBHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC102Invoker, ZenbeNia.Droid.JalreraBindings")]
		void UpdateSC (byte[] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC102']/method[@name='verifySC' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("verifySC", "([B)V", "GetVerifySC_arrayBHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC102Invoker, ZenbeNia.Droid.JalreraBindings")]
		void VerifySC (byte[] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC102']/method[@name='writeAZSL1' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='byte[]']]"
		[Register ("writeAZSL1", "(II[B)V", "GetWriteAZSL1_IIarrayBHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC102Invoker, ZenbeNia.Droid.JalreraBindings")]
		void WriteAZSL1 (int p0, int p1, byte[] p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC102']/method[@name='writeAZSL2' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='byte[]']]"
		[Register ("writeAZSL2", "(II[B)V", "GetWriteAZSL2_IIarrayBHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC102Invoker, ZenbeNia.Droid.JalreraBindings")]
		void WriteAZSL2 (int p0, int p1, byte[] p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC102']/method[@name='writeCPZ' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("writeCPZ", "([B)V", "GetWriteCPZ_arrayBHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC102Invoker, ZenbeNia.Droid.JalreraBindings")]
		void WriteCPZ (byte[] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC102']/method[@name='writeEC2' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("writeEC2", "([B)V", "GetWriteEC2_arrayBHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC102Invoker, ZenbeNia.Droid.JalreraBindings")]
		void WriteEC2 (byte[] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC102']/method[@name='writeEZ1' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("writeEZ1", "([B)V", "GetWriteEZ1_arrayBHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC102Invoker, ZenbeNia.Droid.JalreraBindings")]
		void WriteEZ1 (byte[] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC102']/method[@name='writeEZ2' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("writeEZ2", "([B)V", "GetWriteEZ2_arrayBHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC102Invoker, ZenbeNia.Droid.JalreraBindings")]
		void WriteEZ2 (byte[] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC102']/method[@name='writeIZ' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("writeIZ", "([B)V", "GetWriteIZ_arrayBHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC102Invoker, ZenbeNia.Droid.JalreraBindings")]
		void WriteIZ (byte[] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC102']/method[@name='writeMTZ' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("writeMTZ", "([B)V", "GetWriteMTZ_arrayBHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC102Invoker, ZenbeNia.Droid.JalreraBindings")]
		void WriteMTZ (byte[] p0);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC153']"
	[Android.Runtime.Register ("com/jalrera/dal/memorycard/ICardAT88SC153", "", "Com.Jalrera.Dal.Memorycard.ICardAT88SC153Invoker")]
	public interface ICardAT88SC153 : global::Com.Jalrera.Dal.Memorycard.IMemoryCard, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC153']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC153Invoker, ZenbeNia.Droid.JalreraBindings")]
		void Close ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC153']/method[@name='cryptoF2_153' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]']]"
		[Register ("cryptoF2_153", "([B[B[B)Lcom/jalrera/dal/entity/QInfo;", "GetCryptoF2_153_arrayBarrayBarrayBHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC153Invoker, ZenbeNia.Droid.JalreraBindings")]
		global::Com.Jalrera.Dal.Entity.QInfo CryptoF2_153 (byte[] p0, byte[] p1, byte[] p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC153']/method[@name='initAuth' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("initAuth", "([B)V", "GetInitAuth_arrayBHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC153Invoker, ZenbeNia.Droid.JalreraBindings")]
		void InitAuth (byte[] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC153']/method[@name='open' and count(parameter)=0]"
		[Register ("open", "()[B", "GetOpenHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC153Invoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] Open ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC153']/method[@name='progEEPROM' and count(parameter)=3 and parameter[1][@type='byte'] and parameter[2][@type='int'] and parameter[3][@type='byte[]']]"
		[Register ("progEEPROM", "(BI[B)V", "GetProgEEPROM_BIarrayBHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC153Invoker, ZenbeNia.Droid.JalreraBindings")]
		void ProgEEPROM (sbyte p0, int p1, byte[] p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC153']/method[@name='progFuse' and count(parameter)=1 and parameter[1][@type='byte']]"
		[Register ("progFuse", "(B)V", "GetProgFuse_BHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC153Invoker, ZenbeNia.Droid.JalreraBindings")]
		void ProgFuse (sbyte p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC153']/method[@name='readEEPROM' and count(parameter)=3 and parameter[1][@type='byte'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("readEEPROM", "(BII)[B", "GetReadEEPROM_BIIHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC153Invoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] ReadEEPROM (sbyte p0, int p1, int p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC153']/method[@name='readFuse' and count(parameter)=0]"
		[Register ("readFuse", "()B", "GetReadFuseHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC153Invoker, ZenbeNia.Droid.JalreraBindings")]
		sbyte ReadFuse ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC153']/method[@name='verifyAuth' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("verifyAuth", "([B)V", "GetVerifyAuth_arrayBHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC153Invoker, ZenbeNia.Droid.JalreraBindings")]
		void VerifyAuth (byte[] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC153']/method[@name='verifySC' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='byte[]']]"
		[Register ("verifySC", "(II[B)V", "GetVerifySC_IIarrayBHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC153Invoker, ZenbeNia.Droid.JalreraBindings")]
		void VerifySC (int p0, int p1, byte[] p2);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC1608']"
	[Android.Runtime.Register ("com/jalrera/dal/memorycard/ICardAT88SC1608", "", "Com.Jalrera.Dal.Memorycard.ICardAT88SC1608Invoker")]
	public interface ICardAT88SC1608 : global::Com.Jalrera.Dal.Memorycard.IMemoryCard, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC1608']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC1608Invoker, ZenbeNia.Droid.JalreraBindings")]
		void Close ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC1608']/method[@name='cryptoF2' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]']]"
		[Register ("cryptoF2", "([B[B[B)Lcom/jalrera/dal/entity/QInfo;", "GetCryptoF2_arrayBarrayBarrayBHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC1608Invoker, ZenbeNia.Droid.JalreraBindings")]
		global::Com.Jalrera.Dal.Entity.QInfo CryptoF2 (byte[] p0, byte[] p1, byte[] p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC1608']/method[@name='initAuth' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("initAuth", "([B)V", "GetInitAuth_arrayBHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC1608Invoker, ZenbeNia.Droid.JalreraBindings")]
		void InitAuth (byte[] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC1608']/method[@name='open' and count(parameter)=0]"
		[Register ("open", "()[B", "GetOpenHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC1608Invoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] Open ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC1608']/method[@name='progConfigZone' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='byte[]']]"
		[Register ("progConfigZone", "(I[B)V", "GetProgConfigZone_IarrayBHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC1608Invoker, ZenbeNia.Droid.JalreraBindings")]
		void ProgConfigZone (int p0, byte[] p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC1608']/method[@name='progFuse' and count(parameter)=0]"
		[Register ("progFuse", "()V", "GetProgFuseHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC1608Invoker, ZenbeNia.Droid.JalreraBindings")]
		void ProgFuse ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC1608']/method[@name='progUserZone' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='byte[]']]"
		[Register ("progUserZone", "(I[B)V", "GetProgUserZone_IarrayBHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC1608Invoker, ZenbeNia.Droid.JalreraBindings")]
		void ProgUserZone (int p0, byte[] p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC1608']/method[@name='readConfigZone' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("readConfigZone", "(II)[B", "GetReadConfigZone_IIHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC1608Invoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] ReadConfigZone (int p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC1608']/method[@name='readFuse' and count(parameter)=0]"
		[Register ("readFuse", "()B", "GetReadFuseHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC1608Invoker, ZenbeNia.Droid.JalreraBindings")]
		sbyte ReadFuse ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC1608']/method[@name='readUserZone' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("readUserZone", "(II)[B", "GetReadUserZone_IIHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC1608Invoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] ReadUserZone (int p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC1608']/method[@name='setUserZone' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setUserZone", "(I)V", "GetSetUserZone_IHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC1608Invoker, ZenbeNia.Droid.JalreraBindings")]
		void SetUserZone (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC1608']/method[@name='verifyAuth' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("verifyAuth", "([B)V", "GetVerifyAuth_arrayBHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC1608Invoker, ZenbeNia.Droid.JalreraBindings")]
		void VerifyAuth (byte[] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardAT88SC1608']/method[@name='verifySC' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='byte[]']]"
		[Register ("verifySC", "(II[B)V", "GetVerifySC_IIarrayBHandler:Com.Jalrera.Dal.Memorycard.ICardAT88SC1608Invoker, ZenbeNia.Droid.JalreraBindings")]
		void VerifySC (int p0, int p1, byte[] p2);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardSle4428']"
	[Android.Runtime.Register ("com/jalrera/dal/memorycard/ICardSle4428", "", "Com.Jalrera.Dal.Memorycard.ICardSle4428Invoker")]
	public interface ICardSle4428 : global::Com.Jalrera.Dal.Memorycard.IMemoryCard, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardSle4428']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler:Com.Jalrera.Dal.Memorycard.ICardSle4428Invoker, ZenbeNia.Droid.JalreraBindings")]
		void Close ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardSle4428']/method[@name='editPin' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("editPin", "([B)V", "GetEditPin_arrayBHandler:Com.Jalrera.Dal.Memorycard.ICardSle4428Invoker, ZenbeNia.Droid.JalreraBindings")]
		void EditPin (byte[] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardSle4428']/method[@name='editPinCounter' and count(parameter)=1 and parameter[1][@type='byte']]"
		[Register ("editPinCounter", "(B)V", "GetEditPinCounter_BHandler:Com.Jalrera.Dal.Memorycard.ICardSle4428Invoker, ZenbeNia.Droid.JalreraBindings")]
		void EditPinCounter (sbyte p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardSle4428']/method[@name='iccInit' and count(parameter)=0]"
		[Register ("iccInit", "()[B", "GetIccInitHandler:Com.Jalrera.Dal.Memorycard.ICardSle4428Invoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] IccInit ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardSle4428']/method[@name='open' and count(parameter)=0]"
		[Register ("open", "()V", "GetOpenHandler:Com.Jalrera.Dal.Memorycard.ICardSle4428Invoker, ZenbeNia.Droid.JalreraBindings")]
		void Open ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardSle4428']/method[@name='readPinCounter' and count(parameter)=0]"
		[Register ("readPinCounter", "()B", "GetReadPinCounterHandler:Com.Jalrera.Dal.Memorycard.ICardSle4428Invoker, ZenbeNia.Droid.JalreraBindings")]
		sbyte ReadPinCounter ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardSle4428']/method[@name='readWithPB' and count(parameter)=2 and parameter[1][@type='short'] and parameter[2][@type='short']]"
		[Register ("readWithPB", "(SS)[B", "GetReadWithPB_SSHandler:Com.Jalrera.Dal.Memorycard.ICardSle4428Invoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] ReadWithPB (short p0, short p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardSle4428']/method[@name='readWithoutPB' and count(parameter)=2 and parameter[1][@type='short'] and parameter[2][@type='short']]"
		[Register ("readWithoutPB", "(SS)[B", "GetReadWithoutPB_SSHandler:Com.Jalrera.Dal.Memorycard.ICardSle4428Invoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] ReadWithoutPB (short p0, short p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardSle4428']/method[@name='reset' and count(parameter)=0]"
		[Register ("reset", "()[B", "GetResetHandler:Com.Jalrera.Dal.Memorycard.ICardSle4428Invoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] Reset ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardSle4428']/method[@name='setPB' and count(parameter)=3 and parameter[1][@type='short'] and parameter[2][@type='short'] and parameter[3][@type='byte[]']]"
		[Register ("setPB", "(SS[B)V", "GetSetPB_SSarrayBHandler:Com.Jalrera.Dal.Memorycard.ICardSle4428Invoker, ZenbeNia.Droid.JalreraBindings")]
		void SetPB (short p0, short p1, byte[] p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardSle4428']/method[@name='verifyPin' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("verifyPin", "([B)V", "GetVerifyPin_arrayBHandler:Com.Jalrera.Dal.Memorycard.ICardSle4428Invoker, ZenbeNia.Droid.JalreraBindings")]
		void VerifyPin (byte[] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardSle4428']/method[@name='writeWithPB' and count(parameter)=3 and parameter[1][@type='short'] and parameter[2][@type='short'] and parameter[3][@type='byte[]']]"
		[Register ("writeWithPB", "(SS[B)V", "GetWriteWithPB_SSarrayBHandler:Com.Jalrera.Dal.Memorycard.ICardSle4428Invoker, ZenbeNia.Droid.JalreraBindings")]
		void WriteWithPB (short p0, short p1, byte[] p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardSle4428']/method[@name='writeWithoutPB' and count(parameter)=3 and parameter[1][@type='short'] and parameter[2][@type='short'] and parameter[3][@type='byte[]']]"
		[Register ("writeWithoutPB", "(SS[B)V", "GetWriteWithoutPB_SSarrayBHandler:Com.Jalrera.Dal.Memorycard.ICardSle4428Invoker, ZenbeNia.Droid.JalreraBindings")]
		void WriteWithoutPB (short p0, short p1, byte[] p2);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardSle4442']"
	[Android.Runtime.Register ("com/jalrera/dal/memorycard/ICardSle4442", "", "Com.Jalrera.Dal.Memorycard.ICardSle4442Invoker")]
	public interface ICardSle4442 : global::Com.Jalrera.Dal.Memorycard.IMemoryCard, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardSle4442']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler:Com.Jalrera.Dal.Memorycard.ICardSle4442Invoker, ZenbeNia.Droid.JalreraBindings")]
		void Close ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardSle4442']/method[@name='open' and count(parameter)=0]"
		[Register ("open", "()V", "GetOpenHandler:Com.Jalrera.Dal.Memorycard.ICardSle4442Invoker, ZenbeNia.Droid.JalreraBindings")]
		void Open ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardSle4442']/method[@name='readMMem' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("readMMem", "(II)[B", "GetReadMMem_IIHandler:Com.Jalrera.Dal.Memorycard.ICardSle4442Invoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] ReadMMem (int p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardSle4442']/method[@name='readProMMem' and count(parameter)=0]"
		[Register ("readProMMem", "()[B", "GetReadProMMemHandler:Com.Jalrera.Dal.Memorycard.ICardSle4442Invoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] ReadProMMem ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardSle4442']/method[@name='reset' and count(parameter)=0]"
		[Register ("reset", "()[B", "GetResetHandler:Com.Jalrera.Dal.Memorycard.ICardSle4442Invoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] Reset ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardSle4442']/method[@name='updateSc' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("updateSc", "([B)V", "GetUpdateSc_arrayBHandler:Com.Jalrera.Dal.Memorycard.ICardSle4442Invoker, ZenbeNia.Droid.JalreraBindings")]
		void UpdateSc (byte[] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardSle4442']/method[@name='verifySc' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("verifySc", "([B)V", "GetVerifySc_arrayBHandler:Com.Jalrera.Dal.Memorycard.ICardSle4442Invoker, ZenbeNia.Droid.JalreraBindings")]
		void VerifySc (byte[] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardSle4442']/method[@name='writeMMem' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='byte[]']]"
		[Register ("writeMMem", "(II[B)V", "GetWriteMMem_IIarrayBHandler:Com.Jalrera.Dal.Memorycard.ICardSle4442Invoker, ZenbeNia.Droid.JalreraBindings")]
		void WriteMMem (int p0, int p1, byte[] p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='ICardSle4442']/method[@name='writeProMMem' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='byte[]']]"
		[Register ("writeProMMem", "(II[B)V", "GetWriteProMMem_IIarrayBHandler:Com.Jalrera.Dal.Memorycard.ICardSle4442Invoker, ZenbeNia.Droid.JalreraBindings")]
		void WriteProMMem (int p0, int p1, byte[] p2);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='IMemoryCard']"
	[Android.Runtime.Register ("com/jalrera/dal/memorycard/IMemoryCard", "", "Com.Jalrera.Dal.Memorycard.IMemoryCardInvoker")]
	public interface IMemoryCard : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.memorycard']/interface[@name='IMemoryCard']/method[@name='setSlot' and count(parameter)=1 and parameter[1][@type='byte']]"
		[Register ("setSlot", "(B)V", "GetSetSlot_BHandler:Com.Jalrera.Dal.Memorycard.IMemoryCardInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetSlot (sbyte p0);
	}
}
