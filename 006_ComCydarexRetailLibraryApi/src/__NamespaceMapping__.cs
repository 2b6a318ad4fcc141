// The JNI callback delegate type that the generator emits once per binding assembly; no other file of
// this library declares it. The name encodes the native signature (P: pointer, L: object, V: void).
using System;

delegate void _JniMarshal_PPL_V (IntPtr jnienv, IntPtr klass, IntPtr p0);
