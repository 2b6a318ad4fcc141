/*
 * Result and error strings shared by transaction responses; either may be null.
 */
namespace ZenbeNia.Eftpos.SmartConnect.Model
{
    class ResultBase
    {
        public string? Result { get; set; }
        public string? Error { get; set; }
    }
}
