namespace ZenbeNia.Controls.General
{
    /// <summary>
    /// What an AsyncActionDialog shows for a failure: the message, whether Retry is offered, or Handled when the
    /// caller dealt with it and the dialog just closes.
    /// </summary>
    public class TranslateExceptionResult
    {
        public static TranslateExceptionResult HandledResult => new TranslateExceptionResult { Handled = true };

        public TranslateExceptionResult()
        {
        }

        public TranslateExceptionResult(string message)
        {
            Message = message;
        }

        public string Message { get; set; }
        public bool EnableRetry { get; set; } = true;
        public bool Handled { get; set; }
    }
}
