/*
 * Lists the outcomes a customer info view can report back to its caller.
 */
namespace ZenbeNia.Controls.Customers
{
	public enum CustomerInfoResultType
	{
		Edit,
		AddToSale,
		RemoveFromSale,
		RecallSale,
		RecallAppointment,
		RecreateSale
	}
}
