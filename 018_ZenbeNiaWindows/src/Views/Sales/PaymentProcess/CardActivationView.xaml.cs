/*
 * Adapts the card activation dialog's XAML controls to ICardActivationView. Each property hands
 * back one named control, so logic code can set the message, wire three buttons and drive the
 * progress bar.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Sales.PaymentProcess;

namespace ZenbeNia.Windows.Views.Sales.PaymentProcess
{
    public partial class CardActivationView : DialogView, ICardActivationView
    {
        public CardActivationView()
        {
            InitializeComponent();
        }

        public ITextBlock Message => txtMessage;
        public IButton Cancel => btnCancel;
        public IButton Action => btnAction;
        public IButton SecondaryAction => btnSecondaryAction;
        public IProgressBar Busy => pbBusy;
    }
}
