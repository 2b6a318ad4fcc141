/*
 * Holds a progress bar's enabled, text and visible state in memory only.
 */
namespace ZenbeNia.Public.AppLogic.Controls.Placeholder
{
    public class ProgressBarPlaceholder : IProgressBar
    {
        public bool Enabled { get; set; }

        public string Text { get; set; }

        public bool Visible { get; set; }
    }
}
