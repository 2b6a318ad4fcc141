/*
 * Holds one customer-display item as bindable properties. The constructor and Update both copy the
 * item through LoadData, and Update skips the copy and the change notification when the compared
 * fields and the image flag already match.
 */
using ZenbeNia.CustomerDisplay.Model.Messages.Request;
using ZenbeNia.Public.AppLogic.ViewModel;

namespace ZenbeNia.Windows.Views.CustomerDisplay
{
	internal class DisplayItemViewModel : ViewModelBase
	{
		public DisplayItemViewModel(DisplayItem item, bool anyHaveImage) => LoadData(item, anyHaveImage);

		public int Id { get; private set; }
		public string Name { get; private set; }
		public string Total { get; private set; }
		public string TotalWithoutDiscount { get; private set; }
		public bool ShowTotalWithoutDiscount { get; private set; }
		public string Quantity { get; private set; }
		public string? Image { get; private set; }
		public bool HasImage { get => !string.IsNullOrEmpty(Image); }
		public bool HasImageOrPlaceholder { get; private set; }
		/// <summary>
		/// True when the caller's flag is set but this item has no image URL; for example, a flag
		/// of true with an empty ImageUrl shows the placeholder.
		/// </summary>
		public bool ShowPlaceholder
		{
			get
			{
				return HasImageOrPlaceholder && !HasImage;
			}
		}
		public string? Options { get; private set; }
		public bool HasOptions { get => !string.IsNullOrEmpty(Options); }
		public void Update(DisplayItem item, bool image)
		{
			if (Name == item.Name && Total == item.Total && Quantity == item.Quantity && HasImageOrPlaceholder == image && Image == item.ImageUrl && Options == item.Options)
			{
				return;
			}

			LoadData(item, image);
			// Raised once after reloading, so every binding rereads all values together.
			OnAllPropertiesChanged();
		}

		private void LoadData(DisplayItem item, bool anyHaveImage)
		{
			Id = item.Id;
			Name = item.Name;
			Total = item.Total;
			TotalWithoutDiscount = item.TotalWithoutDiscount;
			ShowTotalWithoutDiscount = item.ShowTotalWithoutDiscount;
			Quantity = item.Quantity;
			// The flag comes from the caller and not from this item's own image.
			HasImageOrPlaceholder = anyHaveImage;
			Image = item.ImageUrl;
			Options = item.Options;
		}
	}
}
