/*
 * Flags enum of barcode kinds; because each member is a distinct power of two, Qr | Ean selects
 * both, and None is zero.
 */
using System;

namespace ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner
{
	[Flags]
	public enum CameraBarcodeSymbology
	{
		None = 0,
		Qr = 0x01,
		Ean = 0x02,
		Code = 0x04,
		Upc = 0x08,
		Interleaved2of5 = 0x10,
		DataMatrix = 0x20,
		Pdf417 = 0x40
	}
}
