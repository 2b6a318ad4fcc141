/*
 * Code-behind for a sale note dialog that exposes the notes text box and the accept, delete and
 * cancel buttons through ISaleNoteView. CanEdit switches the text box between editable and
 * read-only.
 */
#nullable disable

using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Sales;

namespace ZenbeNia.Windows.Views.Sales
{
    /// <summary>
    /// Interaction logic for SaleNoteView.xaml
    /// </summary>
    public partial class SaleNoteView : DialogView, ISaleNoteView
    {
        #region Constructor

        public SaleNoteView()
        {
            InitializeComponent();
        }

        #endregion

        #region ISaleNoteView members

        public ITextBox Notes => txtNotes;

        /// <summary>
        /// Inverts IsReadOnly, so setting CanEdit to false locks txtNotes and reading it returns
        /// true only while the box is writable.
        /// </summary>
        public bool CanEdit
        {
            get => !this.txtNotes.IsReadOnly;
            set => this.txtNotes.IsReadOnly = !value;
        }

        public IButton Accept => btnAccept;

        public IButton Delete => btnDelete;

        public IButton Cancel => btnCancel;

        #endregion
    }
}
