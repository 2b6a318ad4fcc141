// A plain stand-in for compiling here: ZXing.Net.Mobile's ZXing.Mobile classes for Android (the camera scanner
// and the Android barcode writer), which no registry here serves. The writing is handed on to ZXing.Net.
using System;

namespace ZXing.Mobile
{
    public class MobileBarcodeScanner { }
}
