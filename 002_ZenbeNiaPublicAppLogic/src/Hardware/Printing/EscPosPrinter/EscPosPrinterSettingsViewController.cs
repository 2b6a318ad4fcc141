/*
 * Adds an optional image rendering section to the printer settings screen: a Raw/Image combo box
 * plus width and scale text boxes. These controls are created only when an IHtmlToEscPos renderer
 * resolves from IoC. Subclasses call AddImageRenderComboBox while building their view, call
 * ValidateRender and SaveRender when accepting, and use NonRenderControls to list the controls
 * that apply only to raw output. UpdateRenderControls runs when the view shows and whenever the
 * selection changes. It hides the raw controls in Image mode and the image boxes in Raw mode.
 */
using System.Globalization;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.ViewController.Settings;

namespace ZenbeNia.Public.AppLogic.Hardware.Printing.EscPosPrinter
{
    public abstract class EscPosPrinterSettingsViewController : PrinterSettingsViewController
    {
        private readonly object[] _renderOptions = new object[] { "Raw", "Image" };
        private IComboBox _renderComboBox;
        private ITextBox _imageRenderWidth;
        private ITextBox _imageRenderScale;

        protected EscPosPrinterSettingsViewController(IViewService viewService, IMessageBox messageBox) : base(viewService, messageBox)
        {
        }

        protected abstract IViewControl[] NonRenderControls();

        /// <summary>
        /// If Resolve throws or returns null, all three controls stay null. IsImageRender is then
        /// false, and the other members skip the image controls.
        /// </summary>
        protected void AddImageRenderComboBox(EscPosPrinterSettingsBase settings)
        {
            var hasRenderer = false;
            try
            {
                hasRenderer = IoC.Resolve<IHtmlToEscPos>() != null;
            }
            catch
            {
                // renderer not available, hide controls
            }
            if (!hasRenderer)
            {
                return;
            }

            _renderComboBox = AddComboBox();
            _renderComboBox.Text = "Rendering Method";
            _renderComboBox.Items = _renderOptions;
            _renderComboBox.SelectedItem = settings.ImageRender ? _renderOptions[1] : _renderOptions[0];
            _renderComboBox.SelectedItemChanged += (s, e) => UpdateRenderControls();

            _imageRenderWidth = AddTextBox();
            _imageRenderWidth.Label = "Width";
            _imageRenderWidth.Text = settings.ImageRenderWidth.ToString();

            _imageRenderScale = AddTextBox();
            _imageRenderScale.Label = "Scale";
            _imageRenderScale.Text = settings.ImageRenderScale.ToString(CultureInfo.CurrentCulture);
        }

        private void UpdateRenderControls()
        {
            var isImageRender = IsImageRender;
            foreach (var control in NonRenderControls())
            {
                control.Visible = !isImageRender;
            }
            if (CharacterWidthHelper != null)
            {
                CharacterWidthHelper.Visible = !isImageRender;
            }
            if (_imageRenderWidth != null)
            {
                _imageRenderWidth.Visible = isImageRender;
            }
            if (_imageRenderScale != null)
            {
                _imageRenderScale.Visible = isImageRender;
            }
        }

        /// <summary>
        /// Compares the selected item as a string against "Image"; false when the combo box was
        /// never created.
        /// </summary>
        protected bool IsImageRender => _renderComboBox != null && (string)_renderComboBox.SelectedItem == (string)_renderOptions[1];

        /// <summary>
        /// Width and scale are written only while visible, that is in Image mode, so in Raw mode
        /// the stored values are kept. int.Parse and decimal.Parse throw on bad text, so
        /// ValidateRender must pass first.
        /// </summary>
        protected void SaveRender(EscPosPrinterSettingsBase settings)
        {
            if (_renderComboBox != null)
            {
                settings.ImageRender = (string)_renderComboBox.SelectedItem == (string)_renderOptions[1];
            }
            if (_imageRenderWidth != null && _imageRenderWidth.Visible)
            {
                settings.ImageRenderWidth = int.Parse(_imageRenderWidth.Text);
            }
            if (_imageRenderScale != null && _imageRenderScale.Visible)
            {
                settings.ImageRenderScale = decimal.Parse(_imageRenderScale.Text);
            }
        }

        /// <summary>
        /// Hidden boxes are not checked. Width must parse as an int from 100 to 1000, and scale as
        /// a decimal from 1 to 10 in the current culture. For example, width 1200 or scale 0.5
        /// returns false.
        /// </summary>
        protected bool ValidateRender()
        {
            if (_imageRenderWidth != null && _imageRenderWidth.Visible)
            {
                if (string.IsNullOrEmpty(_imageRenderWidth.Text) || !int.TryParse(_imageRenderWidth.Text, out var width) || width < 100 || width > 1000)
                {
                    return false;
                }
            }
            if (_imageRenderScale != null && _imageRenderScale.Visible)
            {
                if (string.IsNullOrEmpty(_imageRenderScale.Text) || !decimal.TryParse(_imageRenderScale.Text, out var scale) || scale < 1 || scale > 10)
                {
                    return false;
                }
            }
            return true;
        }

        public override void ViewDidShow()
        {
            base.ViewDidShow();
            UpdateRenderControls();
        }
    }
}
