namespace ZenbeNia.Public.AppLogic.Hardware.CardReader
{
	/// <summary>
	/// Receives card data from the selected CardReader instance.
	/// </summary>
	public interface ICardReaderListener
	{
		/// <summary>
		/// Called with each card's track data.
		/// </summary>
		void OnCardRead(CardTrackData cardData);
	}
}
