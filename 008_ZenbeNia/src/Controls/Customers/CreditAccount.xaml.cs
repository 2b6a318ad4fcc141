/*
 * Lets an operator pay down a customer's charge account balance. ShowAsync stores the customer and
 * completion callback, prefills the amount and shows the panel. Accept validates the amount and
 * opens a payment dialog on the main window root. When that dialog returns a payment, OnPayment
 * queues the API payment and an optional staff event, lowers the stored balance, updates the cash
 * drawer, prints a receipt and closes with the stored callback. UpdateLabels recolours the current
 * and resulting balance labels as the amount changes.
 */
using System;
using System.Windows;
using System.Windows.Media;
using ZenbeNia.Api;
using ZenbeNia.BackgroundSync;
using ZenbeNia.Controls.General;
using ZenbeNia.Helpers;
using ZenbeNia.Legacy.BusinessLogic.Mapping;
using ZenbeNia.Public.Model;
using ZenbeNia.Service;
using ZenbeNia.Pages;

namespace ZenbeNia.Controls.Customers;

public partial class CreditAccount
{
    #region [ Fields ]
    Customer customer_;
    Action done_;
    SolidColorBrush red_;
    SolidColorBrush green_;
    EftposCashPayment paymentDialog_;
    #endregion

    public CreditAccount()
    {
        InitializeComponent();
        // Both brushes are looked up once here, so a missing resource fails construction rather
        // than a later label update.
        red_ = Application.Current.Resources["ActionButtonRed"] as SolidColorBrush ?? throw new Exception("ActionButtonRed not found");
        green_ = Application.Current.Resources["ActionButtonGreen"] as SolidColorBrush ?? throw new Exception("ActionButtonGreen not found");
    }

    #region [ Main Logic ]

    #region [ methods ]

    /// <summary>
    /// Must run before Accept or payment, since UpdateLabels and OnPayment read customer_ and
    /// done_.
    /// </summary>
    public void ShowAsync(Customer customer, Action done)
    {
        customer_ = customer;
        done_ = done;
        // A credit (negative) balance prefills 0: a balance of 25.50 suggests 25.50, while -10
        // suggests 0.
        CreditAmount.Text = (customer.ChargeBalance < 0 ? 0 : customer.ChargeBalance).ToString();
        CreditAmount.SelectAll();
        UpdateLabels();
        Show(CreditAmount);
    }

    #endregion
        
    void AcceptButton_Click(object sender, System.Windows.RoutedEventArgs e)
    {
        var amount = CreditAmount.DecimalValue;
        if (amount <= 0)
        {
            ErrorMessageBox.ShowAsync("Error", "Please enter an amount greater than zero.");
            return;
        }
        string amountStr = amount.ToString();
        // Rejects text with more than two digits after the point; 12.345 gives "345", length 3.
        if (amountStr.IndexOf(".") != -1 && (amount.ToString().Substring(amountStr.IndexOf(".") + 1)).Length > 2)
        {
            ErrorMessageBox.ShowAsync("Error", "Amount cannot have more than two significant figures.");
            return;
        }
        ProcessPayment(amount);
    }

    void ProcessPayment(decimal amount)
    {
        paymentDialog_ = new EftposCashPayment();
        MainWindow.Current!.AddControlToRoot(paymentDialog_);
        // The dialog is kept in paymentDialog_ so either callback can remove it from the root.
        paymentDialog_.ShowChargeAccountPaymentAsync(OnPayment, OnPaymentCancel, amount);
        paymentDialog_.Visibility = System.Windows.Visibility.Visible;
    }

    void OnPaymentCancel()
    {
        MainWindow.Current!.RemoveControlFromRoot(paymentDialog_);
    }

    void OnPayment(Payment payment)
    {
        MainWindow.Current!.RemoveControlFromRoot(paymentDialog_);
        // The API, the balance and the receipt all use the amount from the returned payment, not
        // the entered text.
        QueuedApiClientActions.PayChargeAccount(customer_.ID, payment.Amount, SaleMapping.MapPayment(payment.Type));
        if (MainWindow.SalesScreen.StaffId != null)
        {
            QueuedApiClientActions
                .StaffEvent(new StaffEvent
                {
                    EventType = StaffEventType.PayChargeAccount,
                    StaffId = (int)MainWindow.SalesScreen.StaffId,
                    Information = customer_.Name + " - " + string.Format("{0:C}", payment.Amount)
                });
        }

        // Captured before UpdateBalances so the receipt can show the balance before this payment.
        var prevCustomerBalance = customer_.ChargeBalance;
        CustomerSync.UpdateBalances(customer_, customer_.LoyaltyDollars, customer_.ChargeBalance - payment.Amount);
        CashDrawerBalance.OnPayment(payment, true);
        Printing.CustomerAccountPayment(customer_, prevCustomerBalance, payment);
        Close(done_);
    }

    void CreditAmount_EnterPressed(object sender, EventArgs e)
    {
        // Enter runs the same validation as the Accept button; the null event args are not read.
        AcceptButton_Click(sender, null);
    }

    void CreditAmount_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
    {
        UpdateLabels();
    }

    void UpdateLabels()
    {
        // Guards calls made before ShowAsync has set a customer.
        if (customer_ == null)
        {
            return;
        }
        //current balance label update
        if (customer_.ChargeBalance == 0)
        {
            CurrentBalanceLabel.Text = Finance.Format(0);
            CurrentBalanceLabel.Foreground = green_;
        }
        else if (customer_.ChargeBalance < 0)
        {
            CurrentBalanceLabel.Text = Finance.Format(-customer_.ChargeBalance) + " CREDIT";
            CurrentBalanceLabel.Foreground = green_;
        }
        else
        {
            CurrentBalanceLabel.Text = Finance.Format(customer_.ChargeBalance) + " DEBIT";
            CurrentBalanceLabel.Foreground = red_;
        }
        //after credit balance label update
        var iCreditAfterCredit = customer_.ChargeBalance - CreditAmount.DecimalValue;
        // Positive means the customer owes (DEBIT, red) and negative means CREDIT (green); a
        // balance of 50 with 70 entered gives -20, shown as 20 CREDIT.
        if (iCreditAfterCredit == 0)
        {
            AfterCreditBalanceLabel.Text = Finance.Format(0);
            AfterCreditBalanceLabel.Foreground = green_;
        }
        else if (iCreditAfterCredit < 0)
        {
            AfterCreditBalanceLabel.Text = Finance.Format(-iCreditAfterCredit) + " CREDIT";
            AfterCreditBalanceLabel.Foreground = green_;
        }
        else
        {
            AfterCreditBalanceLabel.Text = Finance.Format(iCreditAfterCredit) + " DEBIT";
            AfterCreditBalanceLabel.Foreground = red_;
        }
        // Accept stays disabled for zero or negative amounts, the same rule AcceptButton_Click
        // checks.
        AcceptButton.IsEnabled = CreditAmount.DecimalValue > 0;
    }

    void BtnTitle_Click(object sender, System.Windows.RoutedEventArgs e)
    {
        // Closes without a payment, passing the same done callback as a completed payment.
        Close(done_);
    }
        
    #endregion
}
