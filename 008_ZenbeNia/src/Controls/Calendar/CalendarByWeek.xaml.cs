using System.Windows.Controls;

namespace ZenbeNia.Controls.Calendar
{
    /// <summary>
    /// Interaction logic for CalendarByWeek.xaml
    /// </summary>
    public partial class CalendarByWeek : UserControl
    {
        public CalendarByWeek()
        {
            InitializeComponent();
        }
    }
}
