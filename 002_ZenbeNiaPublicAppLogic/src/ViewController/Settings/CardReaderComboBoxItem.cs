/*
 * Wraps a card reader as a combo box entry; ToString returns the reader's Name, so the list
 * displays that name.
 */
using ZenbeNia.Public.AppLogic.Hardware.CardReader;

namespace ZenbeNia.Public.AppLogic.ViewController.Settings
{
    class CardReaderComboBoxItem
    {
        public CardReaderComboBoxItem(ICardReader reader)
        {
            Reader = reader;
        }

        public ICardReader Reader { get; }

        public override string ToString()
        {
            return Reader.Name;
        }
    }
}
