/*
 * Text block that adds a separate, settable Label string.
 */
namespace ZenbeNia.Public.AppLogic.Controls
{
	public interface ILabelTextBlock : ITextBlock
	{
		string Label { get; set; }
	}
}
