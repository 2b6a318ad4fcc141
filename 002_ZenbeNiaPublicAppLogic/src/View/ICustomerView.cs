
/*
 * Customer edit view that exposes first name, last name and email as editable text.
 */
namespace ZenbeNia.Public.AppLogic.View {
    public interface ICustomerView : ICrudView, IView {
        string FirstName { get; set; }
        string LastName { get; set; }
        string Email { get; set; }
    }
}
