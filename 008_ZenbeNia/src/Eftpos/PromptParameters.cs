namespace ZenbeNia.Eftpos
{
    /// <summary>
    /// Input for DisplayAsyncHandler: the text and the buttons to show on the terminal prompt,
    /// with what each button does.
    /// </summary>
    public class PromptParameters
    {
        public bool SinglePrompt;

        public string Line1;
        public string Line2;
        
        public DisplayButtons DisplayButtons;

        public string Message;
        public string SubMessage;

        public string Button1;
        public string Button2;
        public string Button3;
        public System.Action Button1CallBack;
        public System.Action Button2CallBack;
        public System.Action Button3CallBack;
    }
}
