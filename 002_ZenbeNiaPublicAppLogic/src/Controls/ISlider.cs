/*
 * Integer slider with a range, small and large step sizes, tick spacing, a value-change event and
 * read-only text blocks at each end.
 */
namespace ZenbeNia.Public.AppLogic.Controls
{
	public interface ISlider : IViewControl
	{
		event System.EventHandler ValueChanged;
		int Min { get; set; }
		int Max { get; set; }
		int Value { get; set; }
		int SmallChange { get; set; }
		int LargeChange { get; set; }
		int TickFrequency { get; set; }
		ITextBlock LeftLabel { get; }
		ITextBlock RightLabel { get; }
	}
}
