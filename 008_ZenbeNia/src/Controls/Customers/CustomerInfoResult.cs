/*
 * Holds the outcome of a customer info interaction: a fixed result type plus an optional customer,
 * sale, sale id, appointment id and sale-recall model.
 */
using ZenbeNia.Public.Model;
using ZenbeNia.ViewModels;

namespace ZenbeNia.Controls.Customers;

public class CustomerInfoResult
{
    public CustomerInfoResult(CustomerInfoResultType reusltType)
    {
        ResultType = reusltType;
    }

    public CustomerInfoResultType ResultType { get; }

    public Customer Customer { get; set; }

    public long SaleId { get; set; }

    public int AppointmentId { get; set; }

    public NewSaleModelRecallViewModel RecreateSale { get; set; }

    public ZenbeNia.Public.Model.Sale Sale { get; internal set; }
}
