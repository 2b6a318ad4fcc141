/*
 * Backs the denomination calculator dialog: it hands out the cancel, accept and total controls,
 * and each AddDenomination call builds a new denomination row and appends it to the stacking
 * panel.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Controls.Placeholder;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Windows.Controls;
using System.Windows.Controls;


namespace ZenbeNia.Windows.Views
{
    public partial class DenomicationCalculatorView : DialogView, IDenomationCalculatorView
    {
        public DenomicationCalculatorView()
        {
            InitializeComponent();
        }


        public IButton Cancel => btnCancel;
        public IButton Accept => btnAccept;
        public ITextBlock Total => tbTotal;


        public IDenominationControl AddDenomination()
        {
            DenominationControl control = new DenominationControl();
            // Rows appear in call order, and the caller gets back the same instance it can then
            // work with.
            spControls.Children.Add(control);

            return control;
        }
    }
}
