/*
 * Shows a dialog that fetches receipt HTML from the service on a pool thread and then, back on the
 * UI thread, wraps it so the embedded browser prints once the page loads. A failed fetch or a
 * click on the title button sets the shared result to false.
 */
using ZenbeNia.Service;
using System;
using System.Threading;
using System.Windows;
using System.Windows.Controls;

namespace ZenbeNia.Controls.General
{
    public partial class PrintOther : UserControl, IShowable
    {
        int _recallId;
        string _accessKey;
        int? _staffId;
        bool? _result;

        public PrintOther()
        {
            InitializeComponent();
        }

        public PrintOther(int recallId, string accessKey, int? staffId)
        {
            _recallId = recallId;
            _accessKey = accessKey;
            _staffId = staffId;

            InitializeComponent();

            // The browser stays hidden until LoadReceipt has the receipt to show.
            wbReceipt.Visibility = Visibility.Collapsed;
        }

        public void Show()
        {
            // The fetch runs off the UI thread, and its results come back through the Dispatcher.
            ThreadPool.QueueUserWorkItem(LoadReceipt);

            this.ShowDialog(ref _result);
        }

        void LoadReceipt(object state)
        {
            try
            {
                string receipt = ZenbeNia.Service.ApiDelegate.Receipt(_recallId);

                Dispatcher.BeginInvoke((Action)(() =>
                {
                    // A zero page margin and body padding shape the printed page. The onload
                    // script opens printing once the content has rendered.
                    receipt = "<style>@page { size: auto;  margin: 0mm; } body { padding: 20px; } </style>" + receipt;
                    receipt += "<script>window.onload = function() { window.print(); }</script>";
                    wbReceipt.NavigateToString(receipt);
                    wbReceipt.Visibility = Visibility.Visible;
                    pbLoading.Visibility = Visibility.Collapsed;
                }));
            }
            catch (Exception ex)
            {
                Dispatcher.BeginInvoke((Action)(() =>
                {
                    MessageBox2.Show("Error: " + ex.Message);
                    _result = false;
                }));
            }
        }
        private void btnTitle_Click(object sender, RoutedEventArgs e)
        {
            _result = false;
        }
    }
}
