using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View;

namespace ZenbeNia.Windows.Views
{
    /// <summary>
    /// A list to pick from, with cancel and accept (XchangeIT terminal connect).
    /// </summary>
    public partial class GenericListView : DialogView, IGenericListView
    {
        public GenericListView()
        {
            InitializeComponent();
        }

        public IListView ListView => lvItems;
        public IButton Cancel => btnCancel;
        public IButton Accept => btnAccept;
    }
}
