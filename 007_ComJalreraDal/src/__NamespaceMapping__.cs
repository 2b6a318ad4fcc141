/*
 * Declares, at global scope, the delegate shapes through which Java calls reach managed n_
 * methods, one for each mix of primitive kinds and references in use. Each name encodes its shape.
 * After _JniMarshal_ come two P, for the JNIEnv pointer and the receiving object or class, then
 * one letter per parameter, an underscore, and a letter for the result. Binding code casts a
 * static method group to one of these before passing it to JNINativeWrapper.CreateDelegate. So the
 * cast picks the shape, and the compiler checks the method against it.
 */
using System;

delegate IntPtr _JniMarshal_PPBBBBBBL_L (IntPtr jnienv, IntPtr klass, sbyte p0, sbyte p1, sbyte p2, sbyte p3, sbyte p4, sbyte p5, IntPtr p6);
/// <summary>
/// The second parameter is named klass everywhere, but for instance methods it carries the object,
/// as native__this in the n_ methods shows.
/// </summary>
delegate void _JniMarshal_PPBBBBBLBL_V (IntPtr jnienv, IntPtr klass, sbyte p0, sbyte p1, sbyte p2, sbyte p3, sbyte p4, IntPtr p5, sbyte p6, IntPtr p7);
delegate void _JniMarshal_PPBBBBBLB_V (IntPtr jnienv, IntPtr klass, sbyte p0, sbyte p1, sbyte p2, sbyte p3, sbyte p4, IntPtr p5, sbyte p6);
delegate IntPtr _JniMarshal_PPBBBBLBI_L (IntPtr jnienv, IntPtr klass, sbyte p0, sbyte p1, sbyte p2, sbyte p3, IntPtr p4, sbyte p5, int p6);
delegate void _JniMarshal_PPBBBBLBL_V (IntPtr jnienv, IntPtr klass, sbyte p0, sbyte p1, sbyte p2, sbyte p3, IntPtr p4, sbyte p5, IntPtr p6);
delegate void _JniMarshal_PPBBBBLLLB_V (IntPtr jnienv, IntPtr klass, sbyte p0, sbyte p1, sbyte p2, sbyte p3, IntPtr p4, IntPtr p5, IntPtr p6, sbyte p7);
delegate void _JniMarshal_PPBBBBLLLLB_V (IntPtr jnienv, IntPtr klass, sbyte p0, sbyte p1, sbyte p2, sbyte p3, IntPtr p4, IntPtr p5, IntPtr p6, IntPtr p7, sbyte p8);
delegate void _JniMarshal_PPBBBBLLL_V (IntPtr jnienv, IntPtr klass, sbyte p0, sbyte p1, sbyte p2, sbyte p3, IntPtr p4, IntPtr p5, IntPtr p6);
delegate void _JniMarshal_PPBBBBL_V (IntPtr jnienv, IntPtr klass, sbyte p0, sbyte p1, sbyte p2, sbyte p3, IntPtr p4);
/// <summary>
/// With no L among the arguments, every value arrives by value. Only L slots are references, and
/// the n_ methods shown wrap those with DoNotTransfer since Java still owns them.
/// </summary>
delegate IntPtr _JniMarshal_PPBBBB_L (IntPtr jnienv, IntPtr klass, sbyte p0, sbyte p1, sbyte p2, sbyte p3);
delegate void _JniMarshal_PPBBBB_V (IntPtr jnienv, IntPtr klass, sbyte p0, sbyte p1, sbyte p2, sbyte p3);
delegate IntPtr _JniMarshal_PPBBBI_L (IntPtr jnienv, IntPtr klass, sbyte p0, sbyte p1, sbyte p2, int p3);
delegate IntPtr _JniMarshal_PPBBBLLL_L (IntPtr jnienv, IntPtr klass, sbyte p0, sbyte p1, sbyte p2, IntPtr p3, IntPtr p4, IntPtr p5);
/// <summary>
/// B as a result: sbyte matches Java's signed byte range of -128 to 127, so a Java byte of -1 stays
/// -1 instead of becoming 255.
/// </summary>
delegate sbyte _JniMarshal_PPBBBL_B (IntPtr jnienv, IntPtr klass, sbyte p0, sbyte p1, sbyte p2, IntPtr p3);
delegate IntPtr _JniMarshal_PPBBBL_L (IntPtr jnienv, IntPtr klass, sbyte p0, sbyte p1, sbyte p2, IntPtr p3);
delegate void _JniMarshal_PPBBBL_V (IntPtr jnienv, IntPtr klass, sbyte p0, sbyte p1, sbyte p2, IntPtr p3);
/// <summary>
/// S appears in fourth place: sbyte, sbyte, sbyte, short, sbyte, so Java (BBBSB)V. The letters keep
/// parameter order, which must match the Java declaration.
/// </summary>
delegate void _JniMarshal_PPBBBSB_V (IntPtr jnienv, IntPtr klass, sbyte p0, sbyte p1, sbyte p2, short p3, sbyte p4);
delegate IntPtr _JniMarshal_PPBBB_L (IntPtr jnienv, IntPtr klass, sbyte p0, sbyte p1, sbyte p2);
delegate void _JniMarshal_PPBBB_V (IntPtr jnienv, IntPtr klass, sbyte p0, sbyte p1, sbyte p2);
/// <summary>
/// Decoded: sbyte, sbyte, int, int, returning nothing, which matches a Java method (BBII)V.
/// </summary>
delegate void _JniMarshal_PPBBII_V (IntPtr jnienv, IntPtr klass, sbyte p0, sbyte p1, int p2, int p3);
delegate IntPtr _JniMarshal_PPBBLBBLB_L (IntPtr jnienv, IntPtr klass, sbyte p0, sbyte p1, IntPtr p2, sbyte p3, sbyte p4, IntPtr p5, sbyte p6);
delegate IntPtr _JniMarshal_PPBBLB_L (IntPtr jnienv, IntPtr klass, sbyte p0, sbyte p1, IntPtr p2, sbyte p3);
delegate void _JniMarshal_PPBBLLBL_V (IntPtr jnienv, IntPtr klass, sbyte p0, sbyte p1, IntPtr p2, IntPtr p3, sbyte p4, IntPtr p5);
/// <summary>
/// Same parameters as the next line but returning a reference. The result letter alone separates _L
/// from _V, so each signature gets its own delegate.
/// </summary>
delegate IntPtr _JniMarshal_PPBBLLB_L (IntPtr jnienv, IntPtr klass, sbyte p0, sbyte p1, IntPtr p2, IntPtr p3, sbyte p4);
delegate void _JniMarshal_PPBBLLB_V (IntPtr jnienv, IntPtr klass, sbyte p0, sbyte p1, IntPtr p2, IntPtr p3, sbyte p4);
delegate IntPtr _JniMarshal_PPBBLLLB_L (IntPtr jnienv, IntPtr klass, sbyte p0, sbyte p1, IntPtr p2, IntPtr p3, IntPtr p4, sbyte p5);
delegate void _JniMarshal_PPBBLLLL_V (IntPtr jnienv, IntPtr klass, sbyte p0, sbyte p1, IntPtr p2, IntPtr p3, IntPtr p4, IntPtr p5);
delegate IntPtr _JniMarshal_PPBBLLL_L (IntPtr jnienv, IntPtr klass, sbyte p0, sbyte p1, IntPtr p2, IntPtr p3, IntPtr p4);
delegate IntPtr _JniMarshal_PPBBLL_L (IntPtr jnienv, IntPtr klass, sbyte p0, sbyte p1, IntPtr p2, IntPtr p3);
delegate void _JniMarshal_PPBBLL_V (IntPtr jnienv, IntPtr klass, sbyte p0, sbyte p1, IntPtr p2, IntPtr p3);
delegate IntPtr _JniMarshal_PPBBL_L (IntPtr jnienv, IntPtr klass, sbyte p0, sbyte p1, IntPtr p2);
delegate void _JniMarshal_PPBBL_V (IntPtr jnienv, IntPtr klass, sbyte p0, sbyte p1, IntPtr p2);
delegate void _JniMarshal_PPBBSB_V (IntPtr jnienv, IntPtr klass, sbyte p0, sbyte p1, short p2, sbyte p3);
/// <summary>
/// Two sbyte values only. Returning IntPtr means the managed method's object result goes back as a
/// JNI reference.
/// </summary>
delegate IntPtr _JniMarshal_PPBB_L (IntPtr jnienv, IntPtr klass, sbyte p0, sbyte p1);
delegate void _JniMarshal_PPBB_V (IntPtr jnienv, IntPtr klass, sbyte p0, sbyte p1);
/// <summary>
/// The longest mix here: sbyte, int, sbyte, sbyte, int, int, reference, int. That is eight values
/// after env and the receiver, returning a reference.
/// </summary>
delegate IntPtr _JniMarshal_PPBIBBIILI_L (IntPtr jnienv, IntPtr klass, sbyte p0, int p1, sbyte p2, sbyte p3, int p4, int p5, IntPtr p6, int p7);
delegate IntPtr _JniMarshal_PPBII_L (IntPtr jnienv, IntPtr klass, sbyte p0, int p1, int p2);
delegate void _JniMarshal_PPBILI_V (IntPtr jnienv, IntPtr klass, sbyte p0, int p1, IntPtr p2, int p3);
delegate void _JniMarshal_PPBIL_V (IntPtr jnienv, IntPtr klass, sbyte p0, int p1, IntPtr p2);
delegate IntPtr _JniMarshal_PPBLBBLB_L (IntPtr jnienv, IntPtr klass, sbyte p0, IntPtr p1, sbyte p2, sbyte p3, IntPtr p4, sbyte p5);
delegate IntPtr _JniMarshal_PPBLBII_L (IntPtr jnienv, IntPtr klass, sbyte p0, IntPtr p1, sbyte p2, int p3, int p4);
delegate IntPtr _JniMarshal_PPBLBI_L (IntPtr jnienv, IntPtr klass, sbyte p0, IntPtr p1, sbyte p2, int p3);
delegate IntPtr _JniMarshal_PPBLBL_L (IntPtr jnienv, IntPtr klass, sbyte p0, IntPtr p1, sbyte p2, IntPtr p3);
delegate void _JniMarshal_PPBLBL_V (IntPtr jnienv, IntPtr klass, sbyte p0, IntPtr p1, sbyte p2, IntPtr p3);
delegate IntPtr _JniMarshal_PPBLB_L (IntPtr jnienv, IntPtr klass, sbyte p0, IntPtr p1, sbyte p2);
delegate IntPtr _JniMarshal_PPBLI_L (IntPtr jnienv, IntPtr klass, sbyte p0, IntPtr p1, int p2);
delegate void _JniMarshal_PPBLLBB_V (IntPtr jnienv, IntPtr klass, sbyte p0, IntPtr p1, IntPtr p2, sbyte p3, sbyte p4);
delegate IntPtr _JniMarshal_PPBLLBII_L (IntPtr jnienv, IntPtr klass, sbyte p0, IntPtr p1, IntPtr p2, sbyte p3, int p4, int p5);
delegate IntPtr _JniMarshal_PPBLLBI_L (IntPtr jnienv, IntPtr klass, sbyte p0, IntPtr p1, IntPtr p2, sbyte p3, int p4);
delegate IntPtr _JniMarshal_PPBLLB_L (IntPtr jnienv, IntPtr klass, sbyte p0, IntPtr p1, IntPtr p2, sbyte p3);
/// <summary>
/// J is a Java long, carried as a 64-bit C# long.
/// </summary>
delegate IntPtr _JniMarshal_PPBLLLBJ_L (IntPtr jnienv, IntPtr klass, sbyte p0, IntPtr p1, IntPtr p2, IntPtr p3, sbyte p4, long p5);
delegate IntPtr _JniMarshal_PPBLLLI_L (IntPtr jnienv, IntPtr klass, sbyte p0, IntPtr p1, IntPtr p2, IntPtr p3, int p4);
delegate IntPtr _JniMarshal_PPBLLLLLI_L (IntPtr jnienv, IntPtr klass, sbyte p0, IntPtr p1, IntPtr p2, IntPtr p3, IntPtr p4, IntPtr p5, int p6);
delegate IntPtr _JniMarshal_PPBLLLL_L (IntPtr jnienv, IntPtr klass, sbyte p0, IntPtr p1, IntPtr p2, IntPtr p3, IntPtr p4);
delegate IntPtr _JniMarshal_PPBLLL_L (IntPtr jnienv, IntPtr klass, sbyte p0, IntPtr p1, IntPtr p2, IntPtr p3);
delegate void _JniMarshal_PPBLLL_V (IntPtr jnienv, IntPtr klass, sbyte p0, IntPtr p1, IntPtr p2, IntPtr p3);
delegate IntPtr _JniMarshal_PPBLL_L (IntPtr jnienv, IntPtr klass, sbyte p0, IntPtr p1, IntPtr p2);
delegate void _JniMarshal_PPBLL_V (IntPtr jnienv, IntPtr klass, sbyte p0, IntPtr p1, IntPtr p2);
delegate IntPtr _JniMarshal_PPBL_L (IntPtr jnienv, IntPtr klass, sbyte p0, IntPtr p1);
delegate void _JniMarshal_PPBL_V (IntPtr jnienv, IntPtr klass, sbyte p0, IntPtr p1);
/// <summary>
/// Mixes B and Z: a signed byte value and then a truth value, Java (BZ)V.
/// </summary>
delegate void _JniMarshal_PPBZ_V (IntPtr jnienv, IntPtr klass, sbyte p0, bool p1);
delegate IntPtr _JniMarshal_PPB_L (IntPtr jnienv, IntPtr klass, sbyte p0);
delegate void _JniMarshal_PPB_V (IntPtr jnienv, IntPtr klass, sbyte p0);
delegate bool _JniMarshal_PPB_Z (IntPtr jnienv, IntPtr klass, sbyte p0);
/// <summary>
/// The only shape with a float parameter; F also appears as a result in _JniMarshal_PPLL_F and
/// _JniMarshal_PP_F.
/// </summary>
delegate void _JniMarshal_PPF_V (IntPtr jnienv, IntPtr klass, float p0);
delegate void _JniMarshal_PPIB_V (IntPtr jnienv, IntPtr klass, int p0, sbyte p1);
delegate int _JniMarshal_PPIIBBBI_I (IntPtr jnienv, IntPtr klass, int p0, int p1, sbyte p2, sbyte p3, sbyte p4, int p5);
delegate IntPtr _JniMarshal_PPIIIB_L (IntPtr jnienv, IntPtr klass, int p0, int p1, int p2, sbyte p3);
delegate void _JniMarshal_PPIIIIL_V (IntPtr jnienv, IntPtr klass, int p0, int p1, int p2, int p3, IntPtr p4);
delegate void _JniMarshal_PPIIII_V (IntPtr jnienv, IntPtr klass, int p0, int p1, int p2, int p3);
delegate void _JniMarshal_PPIIIL_V (IntPtr jnienv, IntPtr klass, int p0, int p1, int p2, IntPtr p3);
delegate IntPtr _JniMarshal_PPIII_L (IntPtr jnienv, IntPtr klass, int p0, int p1, int p2);
delegate void _JniMarshal_PPIII_V (IntPtr jnienv, IntPtr klass, int p0, int p1, int p2);
/// <summary>
/// int, int, reference, reference, void, that is Java (IILL)V, with any object types in the L slots
/// since all references share IntPtr.
/// </summary>
delegate void _JniMarshal_PPIILL_V (IntPtr jnienv, IntPtr klass, int p0, int p1, IntPtr p2, IntPtr p3);
delegate void _JniMarshal_PPIIL_V (IntPtr jnienv, IntPtr klass, int p0, int p1, IntPtr p2);
delegate int _JniMarshal_PPII_I (IntPtr jnienv, IntPtr klass, int p0, int p1);
delegate IntPtr _JniMarshal_PPII_L (IntPtr jnienv, IntPtr klass, int p0, int p1);
delegate void _JniMarshal_PPII_V (IntPtr jnienv, IntPtr klass, int p0, int p1);
/// <summary>
/// J after the underscore means a 64-bit long result.
/// </summary>
delegate long _JniMarshal_PPIJJ_J (IntPtr jnienv, IntPtr klass, int p0, long p1, long p2);
delegate IntPtr _JniMarshal_PPIJJ_L (IntPtr jnienv, IntPtr klass, int p0, long p1, long p2);
delegate IntPtr _JniMarshal_PPILI_L (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, int p2);
delegate int _JniMarshal_PPILL_I (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, IntPtr p2);
delegate void _JniMarshal_PPILL_V (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, IntPtr p2);
delegate int _JniMarshal_PPIL_I (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1);
delegate IntPtr _JniMarshal_PPIL_L (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1);
delegate void _JniMarshal_PPIL_V (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1);
/// <summary>
/// Z after the underscore means a bool result; here it comes from an int and a reference.
/// </summary>
delegate bool _JniMarshal_PPIL_Z (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1);
delegate void _JniMarshal_PPIZ_V (IntPtr jnienv, IntPtr klass, int p0, bool p1);
delegate int _JniMarshal_PPI_I (IntPtr jnienv, IntPtr klass, int p0);
delegate long _JniMarshal_PPI_J (IntPtr jnienv, IntPtr klass, int p0);
delegate IntPtr _JniMarshal_PPI_L (IntPtr jnienv, IntPtr klass, int p0);
delegate void _JniMarshal_PPI_V (IntPtr jnienv, IntPtr klass, int p0);
delegate bool _JniMarshal_PPI_Z (IntPtr jnienv, IntPtr klass, int p0);
/// <summary>
/// Each name is declared once in the assembly and reused by every method that fits. A second
/// declaration with the same name will not compile, so a new Java method with a matching shape
/// casts to the existing delegate.
/// </summary>
delegate void _JniMarshal_PPJ_V (IntPtr jnienv, IntPtr klass, long p0);
delegate void _JniMarshal_PPLBBBLLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, sbyte p1, sbyte p2, sbyte p3, IntPtr p4, IntPtr p5, IntPtr p6);
delegate void _JniMarshal_PPLBBLLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, sbyte p1, sbyte p2, IntPtr p3, IntPtr p4, IntPtr p5);
delegate IntPtr _JniMarshal_PPLBBL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, sbyte p1, sbyte p2, IntPtr p3);
delegate IntPtr _JniMarshal_PPLBB_L (IntPtr jnienv, IntPtr klass, IntPtr p0, sbyte p1, sbyte p2);
delegate void _JniMarshal_PPLBLBLLLLB_V (IntPtr jnienv, IntPtr klass, IntPtr p0, sbyte p1, IntPtr p2, sbyte p3, IntPtr p4, IntPtr p5, IntPtr p6, IntPtr p7, sbyte p8);
delegate void _JniMarshal_PPLBLBLLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, sbyte p1, IntPtr p2, sbyte p3, IntPtr p4, IntPtr p5, IntPtr p6);
delegate void _JniMarshal_PPLBLBL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, sbyte p1, IntPtr p2, sbyte p3, IntPtr p4);
delegate void _JniMarshal_PPLBLB_V (IntPtr jnienv, IntPtr klass, IntPtr p0, sbyte p1, IntPtr p2, sbyte p3);
delegate void _JniMarshal_PPLBLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, sbyte p1, IntPtr p2, IntPtr p3);
/// <summary>
/// Differs from the next line only in its result.
/// </summary>
delegate IntPtr _JniMarshal_PPLB_L (IntPtr jnienv, IntPtr klass, IntPtr p0, sbyte p1);
delegate void _JniMarshal_PPLB_V (IntPtr jnienv, IntPtr klass, IntPtr p0, sbyte p1);
delegate void _JniMarshal_PPLIIILLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, int p2, int p3, IntPtr p4, IntPtr p5, IntPtr p6);
delegate void _JniMarshal_PPLII_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, int p2);
delegate void _JniMarshal_PPLIL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, IntPtr p2);
/// <summary>
/// Used by the three-argument Polling handler: reader type reference, int and bool in,
/// PollingResult reference out.
/// </summary>
delegate IntPtr _JniMarshal_PPLIZ_L (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, bool p2);
delegate int _JniMarshal_PPLI_I (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1);
/// <summary>
/// Used by the two-argument Polling handler.
/// </summary>
delegate IntPtr _JniMarshal_PPLI_L (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1);
delegate void _JniMarshal_PPLI_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1);
delegate bool _JniMarshal_PPLI_Z (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1);
delegate void _JniMarshal_PPLJB_V (IntPtr jnienv, IntPtr klass, IntPtr p0, long p1, sbyte p2);
delegate IntPtr _JniMarshal_PPLJ_L (IntPtr jnienv, IntPtr klass, IntPtr p0, long p1);
delegate void _JniMarshal_PPLJ_V (IntPtr jnienv, IntPtr klass, IntPtr p0, long p1);
delegate IntPtr _JniMarshal_PPLLII_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, int p2, int p3);
delegate bool _JniMarshal_PPLLII_Z (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, int p2, int p3);
/// <summary>
/// Mixes all three kinds, references, an int and a bool, returning bool: Java (LLILLZ)Z.
/// </summary>
delegate bool _JniMarshal_PPLLILLZ_Z (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, int p2, IntPtr p3, IntPtr p4, bool p5);
delegate IntPtr _JniMarshal_PPLLI_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, int p2);
delegate bool _JniMarshal_PPLLI_Z (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, int p2);
delegate IntPtr _JniMarshal_PPLLLBI_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, sbyte p3, int p4);
delegate IntPtr _JniMarshal_PPLLLB_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, sbyte p3);
delegate int _JniMarshal_PPLLLI_I (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, int p3);
delegate IntPtr _JniMarshal_PPLLLI_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, int p3);
delegate IntPtr _JniMarshal_PPLLLLBB_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3, sbyte p4, sbyte p5);
delegate int _JniMarshal_PPLLLLI_I (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3, int p4);
delegate IntPtr _JniMarshal_PPLLLL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3);
delegate void _JniMarshal_PPLLLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3);
delegate int _JniMarshal_PPLLLZ_I (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, bool p3);
/// <summary>
/// Compare _JniMarshal_PPLLLZ_I above: the same arguments, but a bool result instead of an int.
/// </summary>
delegate bool _JniMarshal_PPLLLZ_Z (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, bool p3);
delegate int _JniMarshal_PPLLL_I (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2);
delegate IntPtr _JniMarshal_PPLLL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2);
delegate void _JniMarshal_PPLLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2);
delegate bool _JniMarshal_PPLLZL_Z (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, bool p2, IntPtr p3);
delegate void _JniMarshal_PPLLZ_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, bool p2);
delegate float _JniMarshal_PPLL_F (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
delegate IntPtr _JniMarshal_PPLL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
delegate void _JniMarshal_PPLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
delegate bool _JniMarshal_PPLL_Z (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
/// <summary>
/// Every primitive stays distinct: reference, short, sbyte, sbyte, short, short, so Java (LSBBSS)V.
/// </summary>
delegate void _JniMarshal_PPLSBBSS_V (IntPtr jnienv, IntPtr klass, IntPtr p0, short p1, sbyte p2, sbyte p3, short p4, short p5);
delegate void _JniMarshal_PPLZL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, bool p1, IntPtr p2);
delegate void _JniMarshal_PPLZ_V (IntPtr jnienv, IntPtr klass, IntPtr p0, bool p1);
delegate int _JniMarshal_PPL_I (IntPtr jnienv, IntPtr klass, IntPtr p0);
delegate IntPtr _JniMarshal_PPL_L (IntPtr jnienv, IntPtr klass, IntPtr p0);
delegate void _JniMarshal_PPL_V (IntPtr jnienv, IntPtr klass, IntPtr p0);
delegate bool _JniMarshal_PPL_Z (IntPtr jnienv, IntPtr klass, IntPtr p0);
/// <summary>
/// Two shorts, then a reference, with no result.
/// </summary>
delegate void _JniMarshal_PPSSL_V (IntPtr jnienv, IntPtr klass, short p0, short p1, IntPtr p2);
delegate IntPtr _JniMarshal_PPSS_L (IntPtr jnienv, IntPtr klass, short p0, short p1);
delegate void _JniMarshal_PPS_V (IntPtr jnienv, IntPtr klass, short p0);
/// <summary>
/// Starts with Z: a bool, four bytes, a reference and an int, returning a reference.
/// </summary>
delegate IntPtr _JniMarshal_PPZBBBBLI_L (IntPtr jnienv, IntPtr klass, bool p0, sbyte p1, sbyte p2, sbyte p3, sbyte p4, IntPtr p5, int p6);
delegate IntPtr _JniMarshal_PPZL_L (IntPtr jnienv, IntPtr klass, bool p0, IntPtr p1);
delegate void _JniMarshal_PPZL_V (IntPtr jnienv, IntPtr klass, bool p0, IntPtr p1);
delegate void _JniMarshal_PPZZ_V (IntPtr jnienv, IntPtr klass, bool p0, bool p1);
/// <summary>
/// Used by SetIsPause: one bool, no result.
/// </summary>
delegate void _JniMarshal_PPZ_V (IntPtr jnienv, IntPtr klass, bool p0);
delegate bool _JniMarshal_PPZ_Z (IntPtr jnienv, IntPtr klass, bool p0);
/// <summary>
/// The zero-parameter shapes start here. Names sort in ordinal order, and the underscore comes
/// after the capital letters, so the PP_ entries close the list.
/// </summary>
delegate sbyte _JniMarshal_PP_B (IntPtr jnienv, IntPtr klass);
/// <summary>
/// D appears only as a result: here a double with no arguments.
/// </summary>
delegate double _JniMarshal_PP_D (IntPtr jnienv, IntPtr klass);
delegate float _JniMarshal_PP_F (IntPtr jnienv, IntPtr klass);
/// <summary>
/// Used by ICashDrawerInvoker for open ()I.
/// </summary>
delegate int _JniMarshal_PP_I (IntPtr jnienv, IntPtr klass);
delegate long _JniMarshal_PP_J (IntPtr jnienv, IntPtr klass);
/// <summary>
/// Used by the getPedSnOut and getRkiSnOut handlers. The IntPtr result is the local reference Java
/// receives, such as the array NewArray made.
/// </summary>
delegate IntPtr _JniMarshal_PP_L (IntPtr jnienv, IntPtr klass);
/// <summary>
/// S as a result: a Java short returned as a 16-bit C# short.
/// </summary>
delegate short _JniMarshal_PP_S (IntPtr jnienv, IntPtr klass);
/// <summary>
/// Shared by every ()V handler shown here: StopPolling, Disable and Enable.
/// </summary>
delegate void _JniMarshal_PP_V (IntPtr jnienv, IntPtr klass);
/// <summary>
/// Used by the IsEnabled handler, ()Z.
/// </summary>
delegate bool _JniMarshal_PP_Z (IntPtr jnienv, IntPtr klass);
