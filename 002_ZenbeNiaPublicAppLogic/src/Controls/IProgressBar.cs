namespace ZenbeNia.Public.AppLogic.Controls
{
	/// <summary>
	/// A busy indicator shown by a view.
	/// </summary>
	public interface IProgressBar : IViewControl
	{
	}
}
