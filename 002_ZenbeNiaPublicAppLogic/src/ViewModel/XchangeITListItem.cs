using System.Collections.Generic;

namespace ZenbeNia.Public.AppLogic.ViewModel
{
    /// <summary>
    /// One XchangeIT slip in the terminal-connect list, coloured by its terminal.
    /// </summary>
    public class XchangeITListItem
    {
        public string Text { get; set; }
        public string TerminalText { get; set; }
        public string Color { get; set; }
        public List<string> TransactionList { get; set; }
        public Command ClickCommand { get; set; }
    }
}
