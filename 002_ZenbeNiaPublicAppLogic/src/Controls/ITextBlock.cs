namespace ZenbeNia.Public.AppLogic.Controls
{
	/// <summary>
	/// Read-only text shown by a view.
	/// </summary>
	public interface ITextBlock : IViewControl
	{
	}
}
