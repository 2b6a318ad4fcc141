namespace ZenbeNia.Eftpos
{
    /// <summary>
    /// Input for DisplayAsyncHandler: two text lines and the buttons to show on the terminal
    /// prompt.
    /// </summary>
    public class PromptParameters
    {
        public bool SinglePrompt;

        public string Line1;
        public string Line2;
        
        public DisplayButtons DisplayButtons;
    }
}
