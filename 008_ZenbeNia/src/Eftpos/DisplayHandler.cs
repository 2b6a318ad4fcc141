/*
 * Callback type for showing two text lines with a set of buttons.
 */
namespace ZenbeNia.Eftpos
{
    public delegate void DisplayHandler(string line1, string line2, DisplayButtons buttons);
}
