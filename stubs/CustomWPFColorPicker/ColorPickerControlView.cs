// Stands in for CustomWPFColorPicker.ColorPickerControlView: a plain panel of colour swatches;
// a click picks the swatch's colour and raises ColorChanged.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace CustomWPFColorPicker
{
    public class ColorPickerControlView : UserControl
    {
        private readonly WrapPanel _swatches = new WrapPanel();
        private SolidColorBrush _currentColor = Brushes.White;

        public event EventHandler ColorChanged;

        public ColorPickerControlView()
        {
            Content = _swatches;
            foreach (var color in new[] { Colors.White, Colors.LightGray, Colors.Gray, Colors.Black, Colors.Red, Colors.Orange,
                         Colors.Yellow, Colors.LightGreen, Colors.Green, Colors.LightBlue, Colors.Blue, Colors.Purple, Colors.Pink, Colors.Brown })
                AddColor(color);
        }

        public SolidColorBrush CurrentColor
        {
            get { return _currentColor; }
            set { _currentColor = value ?? Brushes.White; }
        }

        public void AddColor(Color color)
        {
            var swatch = new Button { Width = 40, Height = 40, Margin = new Thickness(2), Background = new SolidColorBrush(color) };
            swatch.Click += (s, e) =>
            {
                CurrentColor = new SolidColorBrush(color);
                ColorChanged?.Invoke(this, EventArgs.Empty);
            };
            _swatches.Children.Add(swatch);
        }
    }
}
