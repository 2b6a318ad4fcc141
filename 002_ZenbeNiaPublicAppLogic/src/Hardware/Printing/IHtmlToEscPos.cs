/*
 * Turns an HTML string and an integer width into a byte array.
 */
namespace ZenbeNia.Public.AppLogic.Hardware.Printing
{
    public interface IHtmlToEscPos
    {
        byte[] Generate(string html, int width);
    }
}
