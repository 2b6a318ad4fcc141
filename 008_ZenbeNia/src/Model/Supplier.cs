using System.Linq;
using System.Xml;
using ZenbeNia.Api;

namespace ZenbeNia
{
    /// <summary>
    /// A supplier of the older till's catalogue, read from a Supplier element of the XML API's GetProducts; its
    /// text fields go to the API under their names in lower case.
    /// </summary>
    public class Supplier
    {
        public Supplier()
        {
        }

        public Supplier(XmlNode node)
        {
            ID = XmlHelper.SafeInnerInt(node, "ID");
            foreach (var p in TextFields)
                p.SetValue(this, XmlHelper.SafeInnerText(node, p.Name));
        }

        private static System.Reflection.PropertyInfo[] TextFields => typeof(Supplier).GetProperties().Where(p => p.PropertyType == typeof(string) && p.CanWrite).ToArray();

        public int ID { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public string CompanyName { get; set; }
        public string CompanyContactName { get; set; }
        public string CompanyPhone { get; set; }
        public string CompanyEmail { get; set; }
        public string CompanyAddress { get; set; }
        public string OrdersContactName { get; set; }
        public string OrdersPhone { get; set; }
        public string OrdersEmail { get; set; }
        public string OrdersAddress { get; set; }

        public string PostData => "&id=" + ID + string.Concat(TextFields.Select(p => "&" + p.Name.ToLower() + "=" + System.Uri.EscapeDataString((string)p.GetValue(this) ?? string.Empty)));

        public void Add(string accessKey, int? staffId) => ID = int.Parse(AdminApiFunctions.Call(ApiRequest.ApiAction.AddSupplier, accessKey, staffId, PostData).GetResponseProperty("ID"));

        public void Update(string accessKey, int? staffId) => AdminApiFunctions.Call(ApiRequest.ApiAction.UpdateSupplier, accessKey, staffId, PostData);

        public void Delete(string accessKey, int? staffId) => AdminApiFunctions.Call(ApiRequest.ApiAction.DeleteSupplier, accessKey, staffId, "&id=" + ID);

        public override string ToString() => Name;
    }
}
