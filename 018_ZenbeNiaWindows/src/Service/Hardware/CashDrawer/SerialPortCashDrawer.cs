/*
 * Opens a cash drawer attached to a serial port by writing the ESC/POS open-drawer bytes to the
 * port stored in settings. The nested controller edits that port name: it loads the saved value
 * into a text box, requires it to be non-empty, and saves it on accept. Failures while opening are
 * shown in a message box rather than thrown, so callers of Open never see them.
 */
using System;
using System.IO.Ports;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware.CashDrawer;
using ZenbeNia.Public.AppLogic.Hardware.PrinterDataBuilders;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Windows.Service.Hardware.CashDrawer
{
    internal class SerialPortCashDrawer : ICashDrawer
    {
        private readonly ISettings _settings;
        private readonly IMessageBox _messageBox;

        public SerialPortCashDrawer(ISettings settings, IMessageBox messageBox)
        {
            _settings = settings;
            _messageBox = messageBox;
        }

        public string Name => "Serial Port";

        public bool CanOpen => true;

        public bool HasConfigController => true;

        /// <summary>
        /// Reads and writes the settings store under CashDrawer_SerialPort with no copy kept here,
        /// so each read returns the last value saved.
        /// </summary>
        public string SerialPort
        {
            get { return _settings.GetString("CashDrawer_SerialPort"); }
            set { _settings.Save("CashDrawer_SerialPort", value); }
        }

        /// <summary>
        /// Valid only once a port name has been saved; null and empty both count as unset.
        /// </summary>
        public bool ConfigIsValid()
        {
            return !string.IsNullOrEmpty(SerialPort);
        }

        public CashDrawerConfigureController CreateConfigureController(IViewService viewService, IMessageBox messageBox)
        {
            return new SerialPortCashDrawerConfigureController(viewService, messageBox, this);
        }

        public void Open()
        {
            Open(SerialPort);
        }

        /// <summary>
        /// Opens the port with the SerialPort class's default line settings, writes the whole
        /// open-drawer sequence and closes it. The using block still disposes the port if Open or
        /// Write throws, and the exception's text is then shown in a message box.
        /// </summary>
        private void Open(string port)
        {
            try
            {
                using (var serialPort = new SerialPort(port))
                {
                    serialPort.Open();
                    serialPort.Write(EscPosDataBuilder.OpenCashDrawer, 0,EscPosDataBuilder.OpenCashDrawer.Length);
                    serialPort.Close();
                }
            }
            catch (Exception ex)
            {
                _messageBox.ShowMessage("Error Opening Cash Drawer", ex.Message);
            }
        }

        private class SerialPortCashDrawerConfigureController : CashDrawerConfigureController
        {
            private readonly SerialPortCashDrawer _serialPortCashDrawer;
            private ITextBox _portTextBox;

            public SerialPortCashDrawerConfigureController(IViewService viewService, IMessageBox messageBox, SerialPortCashDrawer serialPortCashDrawer) : base(viewService, messageBox)
            {
                _serialPortCashDrawer = serialPortCashDrawer;
            }

            protected override void SetupView()
            {
                _portTextBox = AddTextBox("Port", null);
                _portTextBox.Text = _serialPortCashDrawer.SerialPort;
                View.Title = "Settings";

                // The Test button appears only in KonamiMode; it opens the port typed in the box,
                // not the saved one, so a port can be tried before it is accepted.
                if (KonamiMode)
                {
                    var testButton = AddButton();
                    testButton.Text = "Test";
                    testButton.Clicked += TestButton_Clicked;
                }
            }

            private void TestButton_Clicked(object sender, EventArgs e)
            {
                _serialPortCashDrawer.Open(_portTextBox.Text);
            }

            protected override bool Validate() => !string.IsNullOrEmpty(_portTextBox.Text);

            /// <summary>
            /// Writes the typed port to settings first, then hands over to the base acceptance.
            /// </summary>
            protected override void Accept()
            {
                _serialPortCashDrawer.SerialPort = _portTextBox.Text;
                base.Accept();
            }
        }
    }
}
