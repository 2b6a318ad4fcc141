using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using ZenbeNia.Api;

namespace ZenbeNia
{
    /// <summary>
    /// The back office's calls of the admin screen and its editors.
    /// </summary>
    public partial class AdminApiFunctions
    {
        /// <summary>
        /// Posts one call with the session's key; an error reply is thrown as an ApiException naming the call.
        /// </summary>
        internal static ApiResponse Call(ApiRequest.ApiAction action, string accessKey, int? staffId, string postData) =>
            Checked(action, ApiRequest.Create(action).PostString(postData, accessKey, staffId).GetResponse());

        private static ApiResponse Checked(ApiRequest.ApiAction action, ApiResponse response)
        {
            if (response.Error != ApiResponse.ApiError.NoError)
                throw new ApiException(action + " Error", response.Error);
            return response;
        }

        /// <summary>The elements of the reply's list of the given name.</summary>
        private static IEnumerable<XmlNode> List(ApiResponse response, string name) =>
            response.XmlResponse.FirstChild?[name]?.ChildNodes.Cast<XmlNode>() ?? Enumerable.Empty<XmlNode>();

        /// <summary>The whole catalogue, with no earlier load to build on.</summary>
        public static Products GetProducts(string accessKey, int? staffId) => GetProducts(accessKey, staffId, null);

        public static void DeleteProduct(string accessKey, int? staffId, Product product) =>
            Call(ApiRequest.ApiAction.DeleteProduct, accessKey, staffId, "&id=" + product.ID);

        public static void UploadProductPicture(string accessKey, string employerUserId, int productId, string picturePath) =>
            Checked(ApiRequest.ApiAction.UploadProductPicture, ApiRequest.Create(ApiRequest.ApiAction.UploadProductPicture).PostMultipart(
                new PostData("accesskey", accessKey), new PostData("userid", employerUserId), new PostData("id", productId),
                new PostData("picture", new FileInfo(picturePath))).GetResponse());

        public static void RemoveProductPicture(string accessKey, string employerUserId, int productId) =>
            Checked(ApiRequest.ApiAction.RemoveProductPicture, ApiRequest.Create(ApiRequest.ApiAction.RemoveProductPicture)
                .PostString("accesskey=" + System.Uri.EscapeDataString(accessKey) + "&userid=" + employerUserId + "&id=" + productId).GetResponse());

        public static void DeleteCategory(string accessKey, int? staffId, ProductCategory category) =>
            Call(ApiRequest.ApiAction.DeleteCategory, accessKey, staffId, "&id=" + category.ID);

        /// <summary>Ends the account's own session (a staff member signs out through StaffApiFunctions).</summary>
        public static void LogOut(string accessKey) => Call(ApiRequest.ApiAction.LogOut, accessKey, null, string.Empty);

        public static List<GiftCard> GetGiftCards(string accessKey, int? staffId) =>
            List(Call(ApiRequest.ApiAction.GetGiftCards, accessKey, staffId, string.Empty), "GiftCards").Select(n => new GiftCard(n)).ToList();

        public static List<StaffMember> LoadStaff(string accessKey, int? staffId) =>
            List(Call(ApiRequest.ApiAction.LoadStaff, accessKey, staffId, string.Empty), "Staff").Where(n => n.Name == "StaffMember").Select(n => new StaffMember(n)).ToList();

        /// <summary>The floor plan of the till of the given machine name.</summary>
        public static List<Table> GetTables(string accessKey, int? staffId, string machineName) =>
            List(Call(ApiRequest.ApiAction.GetTables, accessKey, staffId, "&machinename=" + System.Uri.EscapeDataString(machineName ?? string.Empty)), "Tables")
                .Select(n => new Table(n)).ToList();

        /// <summary>Saves the whole floor plan, each field sent as an array with a value per table.</summary>
        public static void SetTables(int? staffId, string accessKey, List<Table> tables) =>
            Call(ApiRequest.ApiAction.SetTables, accessKey, staffId, string.Concat(tables.Select(t => t.PostData.Replace("=", "[]="))));

        public static void DeleteTable(string accessKey, int? staffId, Table table) =>
            Call(ApiRequest.ApiAction.DeleteTable, accessKey, staffId, "&id=" + table.ID);
    }
}
