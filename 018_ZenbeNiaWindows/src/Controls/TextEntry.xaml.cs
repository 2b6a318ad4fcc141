/*
 * Shows a dialog that collects one string, using either a plain text box or a password box as
 * chosen by TextEntryFlags. The constructor copies the flags into the controls and wires
 * Return-key and change handlers. The accept button, the Return key and a scanned barcode all end
 * in btnAccept_Click. That method closes the dialog and then passes the visible box's text to the
 * accepted callback.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;
using ZenbeNia.Public.AppLogic.Platform;

namespace ZenbeNia.Windows.Controls
{
    public partial class TextEntry : IBarcodeScannerListener
    {
        /// <summary>
        /// Both are set only by the flag-taking constructor and read later by btnAccept_Click; the
        /// parameterless constructor leaves them unset.
        /// </summary>
        private readonly Action<string> _accepted;
        private readonly TextEntryFlags _flags;
        private CurrencyInput _currencyInput;

        public TextEntry()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Directs focus to whichever of the two boxes is visible, so password dialogs focus the
        /// password box.
        /// </summary>
        protected override UIElement Focus => txtPassword.GetVisibility() ? txtPassword : (UIElement)txtText;

        public TextEntry(TextEntryFlags flags, Action<string> accepted, Action cancel)
        {
            InitializeComponent();
            _accepted = accepted;
            _flags = flags;

            txtTitle.Text = flags.Title;
            txtSubTitle.Text = flags.SubTitle;
            // The subtitle line is hidden when no subtitle is supplied.
            txtSubTitle.SetVisibility(!string.IsNullOrEmpty(flags.SubTitle));
            
            btnCancel.Visible = flags.CanCancel;
            btnCancel.Clicked += (s, e) =>
            {
                RequestClose();
                cancel?.Invoke();
            };
            
            if (!string.IsNullOrEmpty(flags.Prefix)) 
                txtText.Prefix = flags.Prefix;
            
            if (flags.CurrencyInput)
                _currencyInput = new CurrencyInput(txtText);
            
            if (flags.Password)
            {
                txtText.SetVisibility(false);
                txtPassword.SetVisibility(true);
                
                txtPassword.Text = flags.Text ?? string.Empty;
                txtPassword.MinHeight = flags.Multiline ? 200 : 0;

                // Unless blanks are allowed, Accept is enabled only while the box holds at least
                // one character, rechecked on every change.
                if (!flags.AllowBlank)
                {
                    btnAccept.Enabled = !string.IsNullOrEmpty(txtPassword.Text);
                    txtPassword.Changed += (s, e) => btnAccept.Enabled = !string.IsNullOrEmpty(txtPassword.Text);                    
                }

                txtPassword.KeyUp += (s, e) =>
                {
                    if (e.Key != Key.Return || !btnAccept.Enabled)
                        return;

                    // Accept is disabled right after accepting, so a later Return key-up on the
                    // same box fails the enabled check and does not accept twice.
                    btnAccept_Click(s, e);
                    btnAccept.Enabled = false;
                };
            }
            else
            {
                txtPassword.SetVisibility(false);
                txtText.SetVisibility(true);
                txtText.Text = flags.Text ?? string.Empty;
                txtText.AcceptsReturn = flags.Multiline;
                txtText.MinHeight = flags.Multiline ? 200 : 0;
                // Places the caret after the initial text with nothing selected; SelectAll below
                // can then override this.
                txtText.Select(flags.Text?.Length ?? 0, 0);
                txtText.KeyboardType = flags.Keyboard; // sadly can't do this from the xaml

                if (flags.SelectAll)
                    txtText.SelectAll();

                if (!flags.AllowBlank)
                {
                    btnAccept.Enabled = !string.IsNullOrEmpty(txtText.Text);
                    txtText.Changed += (s, e) => btnAccept.Enabled = !string.IsNullOrEmpty(txtText.Text);                    
                }

                txtText.KeyUp += (s, e) =>
                {
                    // In multiline mode the box accepts Return as a newline, so Return must not
                    // also accept the dialog.
                    if (e.Key != Key.Return || !btnAccept.Enabled || flags.Multiline)
                        return;

                    btnAccept_Click(s, e);
                    btnAccept.Enabled = false;
                };
            }
            
            btnAccept.Text = flags.AcceptButtonText;
        }

        private void btnAccept_Click(object sender, RoutedEventArgs e)
        {
            RequestClose();
            // Visibility decides which box's text is returned. Empty text with AllowBlank off
            // closes the dialog without calling the callback.
            if (txtPassword.GetVisibility())
            {
                if (string.IsNullOrEmpty(txtPassword.Text) && !_flags.AllowBlank)
                    return;
                _accepted?.Invoke(txtPassword.Text);
            }
            else
            {
                if (string.IsNullOrEmpty(txtText.Text) && !_flags.AllowBlank)
                    return;
                _accepted?.Invoke(txtText.Text);
            }
        }

        public void HandleBarcode(string barcode, BarcodeEntityType barcodeEntity)
        {
            // The barcode goes into both boxes so whichever is visible holds it, and it is then
            // accepted as if Accept had been clicked.
            txtText.Text = barcode;
            txtPassword.Text = barcode;
            btnAccept_Click(this, null);
        }
    }
}
