using System.Windows;
using System.Windows.Controls;

using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Windows.Controls
{
    /// <summary>
    /// Interaction logic for LabelTextBlock.xaml
    /// </summary>
    public partial class LabelTextBlock : UserControl, ILabelTextBlock
    {
        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public LabelTextBlock()
        {
            this.InitializeComponent();
        }

        #endregion

        #region ILabelTextBlock Members

        /// <summary>
        /// Gets or sets the label.
        /// </summary>
        /// <value>The label.</value>
        public string Label
        {
            // This is the caption in the auto-width left column.
            get { return this.lbl1.Text; }
            set { this.lbl1.Text = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="ZenbeNia.Public.AppLogic.Controls.ILabelTextBlock"/> is enabled.
        /// </summary>
        /// <value><c>true</c> if enabled; otherwise, <c>false</c>.</value>
        public bool Enabled
        {
            // Maps to IsEnabled, so disabling this control also disables the two text blocks
            // inside it.
            get { return this.IsEnabled; }
            set { this.IsEnabled = value; }
        }

        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        /// <value>The text.</value>
        public string Text
        {
            // This is shown in the right column, which takes the remaining width and wraps.
            get { return this.lbl2.Text; }
            set { this.lbl2.Text = value; }
        }
        
        public bool Visible
        {
            get { return UiExtensions.GetVisibility(this); }
            set { this.SetVisibility(value); }
        }

        #endregion
    }
}
