/*
 * Presents a button with two text blocks: the inherited Text property reads and writes the left
 * block, and RightText reads and writes the right one.
 */
using System.Windows;
using System.Windows.Controls;
using ZenbeNia.Public.AppLogic.View;

namespace ZenbeNia.Windows.Controls
{
    /// <summary>
    /// Interaction logic for SplitButton.xaml.
    /// </summary>
    public partial class SplitButton : ExtendedButton, ISplitButton
    {
        public SplitButton()
        {
            InitializeComponent();
        }

        public string RightText
        {
            get => txtRight.Text;
            set => txtRight.Text = value;
        }
        
        public override string Text
        {
            get => txtLeft.Text;
            set => txtLeft.Text = value;
        }
    }
}
