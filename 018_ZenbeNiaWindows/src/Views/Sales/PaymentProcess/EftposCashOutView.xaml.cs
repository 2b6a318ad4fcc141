/*
 * Maps the cash-out dialog's amount box and its accept and cancel buttons onto ICashOutView. It
 * also lets callers append extra buttons at run time.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Sales.PaymentProcess;
using ZenbeNia.Windows.Controls;
using ZenbeNia.Windows.Resources;
using System.Windows;
using System.Windows.Media;

namespace ZenbeNia.Windows.Views.Sales.PaymentProcess
{
    public partial class EftposCashOutView : DialogView, ICashOutView
    {
        public EftposCashOutView()
        {
            InitializeComponent();
        }

        public ITextBox CashOut => txtAmount;
        public IButton Accept => btnAccept;
        public IButton Cancel => btnCancel;
        /// <summary>
        /// Creates one styled button, appends it to the end of spContainer with a 6-pixel bottom
        /// gap, and returns it so the caller can set its content and handlers. Nothing here removes
        /// buttons, so each call adds one more.
        /// </summary>
        public IButton AddCashButton()
        {
            var button = new ExtendedButton();
            button.Background = ResolvedResources.AdjustColor;
            button.BorderThickness = new Thickness(0);
            button.BorderBrush = ResolvedResources.GreenColor;
            button.Foreground = new SolidColorBrush(Colors.Black);
            button.Margin = new Thickness(0, 0, 0, 6);
            spContainer.Children.Add(button);
            return button;
        }
    }
}
