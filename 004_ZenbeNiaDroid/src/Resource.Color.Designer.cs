#pragma warning disable 1591

[assembly: global::Android.Runtime.ResourceDesignerAttribute("ZenbeNia.Droid.Resource", IsApplication=true)]

namespace ZenbeNia.Droid
{
	public partial class Resource
	{
		public partial class Color
		{
			static Color()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Color() { }
		}
	}
}
#pragma warning restore 1591
