/*
 * Cash in/out dialog that gives shared logic its amount and notes text boxes, its method combo
 * box, and its accept and cancel buttons through ICashInOutView.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Sales.CashDrawer;

namespace ZenbeNia.Windows.Views.Sales.CashDrawer;

public partial class CashInOut : DialogView, ICashInOutView
{
    public IButton Cancel
        => btnClose;

    public ITextBox Amount
        => txtAmount;

    public IComboBox Method
        => cbMethod;

    public ITextBox Notes
        => txtNotes;

    public IButton Accept
        => btnAccept;

    public CashInOut()
    {
        InitializeComponent();   
    }
}
