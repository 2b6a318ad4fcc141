/*
 * A full-window overlay, collapsed until the card terminal reports something, that shows two lines
 * of text and a row of buttons. Its constructor subscribes to EftposProvider's static events. Each
 * handler runs through the control's dispatcher with BeginInvoke, so the UI is changed on its own
 * thread whatever thread raised the event. Terminal buttons send the pressed button back through
 * EftposProvider.SendButton; prompt buttons run the prompt's own callbacks. ClearDisplay hides the
 * overlay again.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using ZenbeNia.Eftpos;
using ZenbeNia.Helpers;

namespace ZenbeNia.Controls.Eftpos
{
    /// <summary>
    /// Shows the card terminal's text over the main window while a transaction runs, with the buttons the
    /// terminal asks for; a press is sent back to the terminal, or runs the prompt's own callback.
    /// </summary>
    public class EftposDisplay : UserControl
    {
        private readonly TextBlock _line1 = new TextBlock { FontSize = 32, TextWrapping = TextWrapping.Wrap, TextAlignment = TextAlignment.Center };
        private readonly TextBlock _line2 = new TextBlock { FontSize = 24, TextWrapping = TextWrapping.Wrap, TextAlignment = TextAlignment.Center, Margin = new Thickness(0, 8, 0, 0) };
        private readonly WrapPanel _buttons = new WrapPanel { HorizontalAlignment = HorizontalAlignment.Center, Margin = new Thickness(0, 20, 0, 0) };

        public EftposDisplay()
        {
            Visibility = Visibility.Collapsed;
            // A half-transparent black (alpha 0x80) dims the window behind the white box.
            Background = new SolidColorBrush(Color.FromArgb(0x80, 0, 0, 0));
            // The high Z index keeps the overlay above the other children of the panel it is
            // placed in.
            Panel.SetZIndex(this, 999999996);
            var panel = new StackPanel();
            panel.Children.Add(_line1);
            panel.Children.Add(_line2);
            panel.Children.Add(_buttons);
            Content = new Border { Background = Brushes.White, Padding = new Thickness(30), MinWidth = 500, HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center, Child = panel };

            // A transaction's start shows a plain "Eftpos" heading with no buttons until the
            // terminal sends text.
            EftposProvider.TransactionStarted += (s, e) => OnUi(() => ShowLines("Eftpos", string.Empty));
            EftposProvider.ClearDisplay += (s, e) => OnUi(() => Visibility = Visibility.Collapsed);
            EftposProvider.Display += (line1, line2, buttons) => OnUi(() =>
            {
                ShowLines(line1, line2);
                AddTerminalButtons(buttons);
            });
            EftposProvider.DisplayAsync += p => OnUi(() =>
            {
                // A prompt's Message and SubMessage take precedence; Line1 and Line2 are used only
                // when those are null.
                ShowLines(p.Message ?? p.Line1, p.SubMessage ?? p.Line2);
                AddPromptButtons(p);
            });
            // Replaces only the buttons, keeping the text and visibility as they are.
            EftposProvider.UpdateButtonsAsync += p => OnUi(() => AddPromptButtons(p));
        }

        private void OnUi(Action action) => Dispatcher.BeginInvoke(action);

        private void ShowLines(string line1, string line2)
        {
            _line1.Text = line1 ?? string.Empty;
            _line2.Text = line2 ?? string.Empty;
            // ShowLines clears the buttons, so the Display handler adds the terminal buttons after
            // calling it.
            _buttons.Children.Clear();
            Visibility = Visibility.Visible;
        }

        private void AddPromptButtons(PromptParameters p)
        {
            // Clearing first keeps repeated updates from adding the same buttons twice.
            _buttons.Children.Clear();
            AddTerminalButtons(p.DisplayButtons);
            AddButton(p.Button1, p.Button1CallBack);
            AddButton(p.Button2, p.Button2CallBack);
            AddButton(p.Button3, p.Button3CallBack);
        }

        private void AddTerminalButtons(DisplayButtons buttons)
        {
            // Only these four flags are checked, in this order; any other flag adds nothing. Each
            // lambda captures its own b, because a foreach variable is fresh on each pass.
            foreach (DisplayButtons b in new[] { DisplayButtons.Yes, DisplayButtons.No, DisplayButtons.Ok, DisplayButtons.Cancel })
                if (buttons.HasFlag(b))
                    AddButton(b.ToString(), () => EftposProvider.SendButton(b));
        }

        private void AddButton(string text, Action click)
        {
            // A button with no text or no callback is skipped, so unused prompt button slots leave
            // no empty buttons.
            if (string.IsNullOrEmpty(text) || click == null)
                return;
            var button = new Button { Content = text, MinWidth = 120, Padding = new Thickness(12, 8, 12, 8), Margin = new Thickness(6) };
            button.Click += (s, e) => click();
            _buttons.Children.Add(button);
        }
    }
}
