/*
 * Holds the local customer display preferences and the form that edits them.
 * LocalCustomerDisplaySettings reads and writes each value through an ISettings taken from IoC.
 * Each value has its own key, and enums are stored as ints. LocalCustomerDisplaySettingsController
 * fills a settings view from the current values. On Accept it writes every field back and calls
 * CustomerDisplayWindow.Update, so an open display picks up the new layout and message straight
 * away. Validate checks only the image-duration text.
 */
using System.Linq;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware.CustomerDisplay;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Windows.Views.CustomerDisplay
{
    /// <summary>
    /// Stores and retrieves settings that control the local customer display window,
    /// including top-most behaviour, alignment, background images, and the sale-complete message.
    /// </summary>
    internal static class LocalCustomerDisplaySettings
    {
        /// <summary>
        /// Resolved in the static constructor, that is, on first use of any member. ISettings must
        /// already be registered in IoC by then.
        /// </summary>
        private static ISettings _settings;

        /// <summary>The default message shown on the central display after a sale completes.</summary>
        private const string DefaultThankYouMessage = "Thank you for shopping with us!";

        static LocalCustomerDisplaySettings()
        {
            _settings = IoC.Resolve<ISettings>();
        }

        /// <summary>Gets or sets whether the customer display window is always drawn on top of other windows.</summary>
        public static bool TopMost
        {
            get { return _settings.GetBool("LocalCustomerDisplayTopMost", true); }
            set { _settings.Save("LocalCustomerDisplayTopMost", value); }
        }

        /// <summary>Gets or sets the horizontal alignment of the display relative to the screen.</summary>
        public static LocalCustomerDisplayAlignment Alignment
        {
            // The int is cast straight to the enum. The default 0 maps to whichever Alignment
            // member has the value 0.
            get { return (LocalCustomerDisplayAlignment) _settings.GetInt("LocalCustomerDisplayAlignment", 0); }
            set { _settings.Save("LocalCustomerDisplayAlignment", (int)value); }
        }

        /// <summary>Gets or sets the aspect ratio used when rendering the display.</summary>
        public static LocalCustomerDisplayRatio Ratio
        {
            // Stored as an int in the same way as Alignment. The default 0 gives the Ratio member
            // whose value is 0.
            get { return (LocalCustomerDisplayRatio) _settings.GetInt("LocalCustomerDisplayRatio", 0); }
            set { _settings.Save("LocalCustomerDisplayRatio", (int)value); }
        }

        /// <summary>Gets or sets the folder path containing background images.</summary>
        public static string BackgroundImagesFolder
        {
            // No default is passed, so an unset key returns whatever GetString gives for a missing
            // value.
            get { return _settings.GetString("LocalCustomerDisplayBackgroundImagesFolder"); }
            set { _settings.Save("LocalCustomerDisplayBackgroundImagesFolder", value); }
        }

        /// <summary>Gets or sets how long (in seconds) each background image is displayed.</summary>
        public static int BackgroundImagesDuration
        {
            // Defaults to 60 seconds. Validate in the controller limits entered values to 1–10000.
            get { return _settings.GetInt("LocalCustomerDisplayBackgroundImagesDuration", 60); }
            set { _settings.Save("LocalCustomerDisplayBackgroundImagesDuration", value); }
        }

        /// <summary>Gets or sets the message string shown on the display after a sale is completed.</summary>
        public static string SaleCompleteMessage
        {
            get { return _settings.GetString("LocalCustomerDisplaySaleCompleteMessage"); }
            set { _settings.Save("LocalCustomerDisplaySaleCompleteMessage", value); }
        }
    }

    /// <summary>
    /// Controller that shows the local customer display settings view and applies user-chosen
    /// settings to <see cref="LocalCustomerDisplaySettings"/> on confirmation.
    /// </summary>
    internal class LocalCustomerDisplaySettingsController : CustomerDisplayConfigureController
    {
        private ICheckBox _topMost;
        private IComboBox _alignment;
        /// <summary>
        /// The array order sets the indices used in both SetupView and Accept_Clicked: 0 is Fill, 1
        /// is Right and 2 is Left. These three lists must stay in step.
        /// </summary>
        private readonly string[] _alignmentItems = { LocalCustomerDisplayAlignment.Fill.ToString(), LocalCustomerDisplayAlignment.Right.ToString(), LocalCustomerDisplayAlignment.Left.ToString() };
        private ITextBox _backgroundImagesFolder;
        private ITextBox _backgroundImagesDuration;
        private string[] _ratioItems;
        private IComboBox _ratio;
        private ITextBox _saleCompleteMessage;

        public LocalCustomerDisplaySettingsController(IViewService viewService, IMessageBox messageBox) : base(viewService, messageBox)
        {
        }

        protected override void SetupView()
        {
            _topMost = View.AddCheckBox();
            _topMost.Text = "Top Most";
            _topMost.Checked = LocalCustomerDisplaySettings.TopMost;
            

            _alignment = View.AddComboBox();
            _alignment.Text = "Alignment";
            _alignment.Items = _alignmentItems;
            

            // If the stored alignment matches none of the three, no item is preselected.
            if (LocalCustomerDisplaySettings.Alignment == LocalCustomerDisplayAlignment.Fill)
            {
                _alignment.SelectedItem = _alignmentItems[0];
            }
            else if(LocalCustomerDisplaySettings.Alignment == LocalCustomerDisplayAlignment.Right)
            {
                _alignment.SelectedItem = _alignmentItems[1];
            }
            else if (LocalCustomerDisplaySettings.Alignment == LocalCustomerDisplayAlignment.Left)
            {
                _alignment.SelectedItem = _alignmentItems[2];
            }


            _backgroundImagesFolder = AddTextBox();
            _backgroundImagesFolder.Label = "Background Images Folder";
            _backgroundImagesFolder.Text = LocalCustomerDisplaySettings.BackgroundImagesFolder;

            _backgroundImagesDuration = AddTextBox();
            _backgroundImagesDuration.KeyboardType = TextBoxKeyboard.Integer;
            _backgroundImagesDuration.Label = "Background Images Duration (seconds)";
            _backgroundImagesDuration.Text = LocalCustomerDisplaySettings.BackgroundImagesDuration.ToString();
          
            // The ratio options are the enum's names, so a new enum member appears here on its
            // own. The stored value is preselected by matching its name.
            _ratioItems = System.Enum.GetNames(typeof(LocalCustomerDisplayRatio));
            _ratio = AddComboBox();
            _ratio.Items = _ratioItems;
            _ratio.Text = "Ratio";
            _ratio.SelectedItem = _ratioItems.FirstOrDefault(i => i.ToString() == LocalCustomerDisplaySettings.Ratio.ToString());

            _saleCompleteMessage = AddTextBox();
            _saleCompleteMessage.Label = "Sale Complete Message";
            _saleCompleteMessage.Text = LocalCustomerDisplaySettings.SaleCompleteMessage;

            View.Accept.Clicked += Accept_Clicked;
            View.Title = "Customer Display Settings";
        }

        private void Accept_Clicked(object sender, System.EventArgs e)
        {
            LocalCustomerDisplaySettings.TopMost = _topMost.Checked;
            // int.Parse throws on any text that is not an integer. Validate accepts only whole
            // numbers from 1 to 10000.
            LocalCustomerDisplaySettings.BackgroundImagesDuration = int.Parse(_backgroundImagesDuration.Text);
            LocalCustomerDisplaySettings.BackgroundImagesFolder = _backgroundImagesFolder.Text;
            // A null selection falls back to the name of LocalCustomerDisplayRatio.Fill before
            // Enum.Parse turns the name back into the enum.
            LocalCustomerDisplaySettings.Ratio = (LocalCustomerDisplayRatio)System.Enum.Parse(typeof(LocalCustomerDisplayRatio), _ratio.SelectedItem?.ToString() ?? LocalCustomerDisplayRatio.Fill.ToString());
            LocalCustomerDisplaySettings.SaleCompleteMessage = _saleCompleteMessage.Text;

            // If the selection matches none of the three items, the stored alignment is left as it
            // was.
            if (_alignment.SelectedItem == _alignmentItems[0])
            {
                LocalCustomerDisplaySettings.Alignment = LocalCustomerDisplayAlignment.Fill;
            }
            else if (_alignment.SelectedItem == _alignmentItems[1])
            {
                LocalCustomerDisplaySettings.Alignment = LocalCustomerDisplayAlignment.Right;
            }
            else if (_alignment.SelectedItem == _alignmentItems[2])
            {
                LocalCustomerDisplaySettings.Alignment = LocalCustomerDisplayAlignment.Left;
            }


            // Applies the new settings to the open customer window. Update does nothing when no
            // window is open.
            CustomerDisplayWindow.Update();
        }

        protected override bool Validate()
        {
            // Three checks in order: the text is present, it parses as an int, and it lies in
            // 1–10000. Example: "60" passes, while "0", "20000" and "abc" fail.
            if (string.IsNullOrEmpty(_backgroundImagesDuration.Text))
            {
                return false;
            }

            if (!int.TryParse(_backgroundImagesDuration.Text, out var val))
            {
                return false;
            }

            if (val < 1 || val > 10000)
            {
                return false;
            }

            return true;
        }
    }
}
