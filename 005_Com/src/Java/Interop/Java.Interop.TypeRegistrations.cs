/*
 * Registers Java-package-to-managed-type mappings with TypeManager, with both lists empty here;
 * Lookup resolves a Java type name through a mapping table to a loaded Type.
 */
namespace Java.Interop {
	class __TypeRegistrations {
		public static void RegisterPackages ()
		{
			global::Java.Interop.TypeManager.RegisterPackages (
				new string[]{
				},
				new global::System.Converter<string, global::System.Type>[]{
				}
			);
		}
		private static global::System.Type? Lookup (string[] mappings, string javaType)
		{
			var managedType = global::Java.Interop.TypeManager.LookupTypeMapping (mappings, javaType);
			if (managedType == null) {
				return null;
			}
			return global::System.Type.GetType (managedType);
		}
	}
}
