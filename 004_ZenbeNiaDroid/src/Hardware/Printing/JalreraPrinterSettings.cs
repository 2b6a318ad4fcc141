/*
 * Reads and writes the four JALRERA layout values straight to ISettings on every access, caching
 * nothing. Several instances over the same ISettings, such as the printer's and the controller's,
 * therefore always agree.
 */
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Droid.Hardware.Printing
{
    /// <summary>
    /// Persists the JALRERA print layout under keys prefixed with "JalreraPrinter_". Each getter returns
    /// its default when no value has been saved.
    /// </summary>
    class JalreraPrinterSettings
    {
        readonly ISettings _settings;
        public JalreraPrinterSettings(ISettings settings)
        {
            _settings = settings;
        }

        public int Width
        {
            // The key comes from nameof, so renaming the JalreraPrinter class changes every key
            // and leaves values saved earlier unread, falling back to these defaults.
            get => _settings.GetInt(nameof(JalreraPrinter) + "_Width", 400);
            set => _settings.Save(nameof(JalreraPrinter) + "_Width", value);
        }

        public int TopMargin
        {
            get => _settings.GetInt(nameof(JalreraPrinter) + "_TopMargin", 50);
            set => _settings.Save(nameof(JalreraPrinter) + "_TopMargin", value);
        }
        
        public int BottomMargin
        {
            // Defaults are 400 for Width, 50 for TopMargin and 150 for BottomMargin. The margins
            // are passed to printer.Step before and after the image.
            get => _settings.GetInt(nameof(JalreraPrinter) + "_BottomMargin", 150);
            set => _settings.Save(nameof(JalreraPrinter) + "_BottomMargin", value);
        }

        public decimal Scale
        {
            // Scale defaults to 1.6 and is used by WrapReceipt whenever no explicit scale is
            // passed.
            get => _settings.GetDecimal(nameof(JalreraPrinter) + "_Scale", 1.6m);
            set => _settings.Save(nameof(JalreraPrinter) + "_Scale", value);
        }




    }
}
