namespace ZenbeNia.Public.AppLogic.Hardware.CardReader
{
	/// <summary>
	/// Selection comes from ISelectableHardware.
	/// </summary>
	public interface ICardReaderManager : ISelectableHardware<ICardReader>
	{
		/// <summary>
		/// Starts the CardReader that is currently selected.
		/// </summary>
		void StartSelectedReader();
	}
}
