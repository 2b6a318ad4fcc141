/*
 * ExtendedButton subclass that adds no behaviour, giving dialog close buttons their own type.
 */
namespace ZenbeNia.Controls.General.Dialog;

public class DialogCloseButton : ExtendedButton
{
    public DialogCloseButton()
    {
    }
}
