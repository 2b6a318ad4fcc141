namespace ZenbeNia.Hardware.Scales
{
    /// <summary>
    /// What went wrong with the scale, as text the sales screen shows.
    /// </summary>
    public class ErrorReading
    {
        public string Error { get; set; }
    }
}
