/*
 * Maps a path string to an encoded byte array through a single Encode method.
 */
namespace ZenbeNia.Public.AppLogic.Hardware.Printing.EscPosPrinter
{
    public interface IEscPosImageEncoder
    {
        byte[] Encode(string path);
    }
}
