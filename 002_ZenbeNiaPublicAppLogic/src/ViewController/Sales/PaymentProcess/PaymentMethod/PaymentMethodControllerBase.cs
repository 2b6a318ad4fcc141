/*
 * Sets the hooks every payment-method controller implements: view wiring, refresh before showing,
 * amount validity and split changes.
 */
using ZenbeNia.Public.AppLogic.View.Sales.PaymentProcess;

namespace ZenbeNia.Public.AppLogic.ViewController.Sales.PaymentProcess.PaymentMethod
{
	internal abstract class PaymentMethodControllerBase
	{
		internal abstract void ViewLoaded(IPaymentView view);
		internal abstract void ViewWillShow();

		internal abstract void AmountChanged(bool validAmount);
		internal abstract void SplitChanged();
	}
}
