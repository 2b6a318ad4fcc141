/*
 * Returns XchangeIT messages, handles a barcode string asynchronously with a bool result, and
 * handles message deletion against an ISaleManager. Message resolves to the type imported by the
 * using static directive.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.Model;
using static ZenbeNia.Public.Model.XchangeIT.XchangeITAPIClient;

namespace ZenbeNia.Public.AppLogic.Helpers
{
    public interface IXchangeITHelper
    {
        List<Message> GetAllMessages();
        Task<bool> HandleBarcodeAsync(string barcode);
        void HandleMessageDeletion(ISaleManager saleManager);
    }
}
