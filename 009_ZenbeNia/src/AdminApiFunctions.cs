/*
 * Wraps the XML API calls for product administration: AddProduct posts one product and returns its
 * new ID, and GetProducts downloads the catalogue and rebuilds it as a Products object.
 * GetProducts sends the previous LastEdit as If-Modified-Since. It then reads the response's first
 * element section by section: discounts, categories, suppliers, customer category pricing,
 * products, option groups and option items, and stock matrix rows. Suppliers are read before
 * products so each product can be linked to its supplier. The stock matrix option map is built
 * before the matrix rows so each row can get its option IDs. An API error or a missing required
 * section raises ApiException, whose ApiError holds the error code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml;
using ZenbeNia.Api;

namespace ZenbeNia
{
    public partial class AdminApiFunctions
    {

        /// <summary>
        /// Builds the credential part of the form body, appends the product's own PostData, posts
        /// it and returns the ID the API sends back. Throws ApiException on any API error;
        /// int.Parse throws if the returned ID is not a number.
        /// </summary>
        public static int AddProduct(string accessKey, int? staffID, Product product)
        {
            ApiRequest request = ApiRequest.Create(ApiRequest.ApiAction.AddProduct);
            string postData = string.Empty;

            // With a staff ID, userid carries the staff member and employer carries the account.
            // Without one, the account ID itself goes in userid and no employer field is sent.
            if (staffID.HasValue)
                postData = string.Format("accesskey={0}&userid={1}&employer={2}", Uri.EscapeDataString(accessKey),staffID.Value,Settings.AccountID);
            else
                postData = string.Format("accesskey={0}&userid={1}", Uri.EscapeDataString(accessKey),Settings.AccountID);

            // PostData is appended as it stands; no separator is added here.
            postData += product.PostData;

            request.PostString(postData);

            ApiResponse addProductResult = request.GetResponse();

            if (addProductResult.Error != ApiResponse.ApiError.NoError)
                throw new ApiException("AddProduct Error", addProductResult.Error);

            return int.Parse(addProductResult.GetResponseProperty("ID"));

        }


        /// <summary>
        /// Get products lists from the XML API. Loaded products can be supplied to determine changes.
        /// </summary>
        /// <param name="loadedProducts">Products which have already been loaded</param>
        public static Products GetProducts(string accessKey, int? staffId, Products loadedProducts)
        {
            ApiRequest getProducts = ApiRequest.Create(ApiRequest.ApiAction.GetProducts);

            // A LastEdit of DateTime.MinValue means no edit time is known, so no If-Modified-Since
            // header is set and nothing limits the request.
            if (loadedProducts!=null && loadedProducts.LastEdit != DateTime.MinValue)
            {
                 getProducts.Request.IfModifiedSince = loadedProducts.LastEdit;
            }


            // Suppliers and customer category pricing are always requested; options2 is added only
            // when the business has the Options2 flag. The Options, OptionsItems and StockMatrix
            // sections read below are each skipped when they are absent.
            string optionsString = "&suppliers=1&customercategorypricing=1";
            if (BusinessProfile.Settings.HasFlag(BusinessSettings.Options2))
                optionsString += "&options2=1";

            getProducts.PostString(optionsString, accessKey, staffId);

            ApiResponse productsResponse = getProducts.GetResponse();

            if (productsResponse.Error != ApiResponse.ApiError.NoError)
            {
                throw new ApiException("Unknown GetProducts Error ",productsResponse.Error);
            }

            if (productsResponse.XmlResponse.FirstChild == null)
                throw new ApiException("GetProducts error, first child is null");

            if (productsResponse.XmlResponse.FirstChild == null)
                throw new ApiException("GetProducts error, first child is null");

            // XmlNode's string indexer returns null for an absent child element, so ProductsList
            // and CategoryList are checked before use.
            XmlElement productListXml = productsResponse.XmlResponse.FirstChild["ProductsList"];
            XmlElement categoryListXml = productsResponse.XmlResponse.FirstChild["CategoryList"];
            XmlElement customerCategoryPricingListXml = productsResponse.XmlResponse.FirstChild["CustomerCategoryPricingList"];
            XmlElement lastEditXml = productsResponse.XmlResponse.FirstChild["LastEdit"];

            if (productListXml == null)
                throw new ApiException("GetProducts error, productsList is null");

            if (categoryListXml == null)
                throw new ApiException("GetProducts error, categoryList is null");

            Products products = new Products();

            // Keeping the server's edit time lets the caller pass this object back as
            // loadedProducts on the next call.
            if (lastEditXml != null)
                products.LastEdit = XmlHelper.SafeInnerDateTime(lastEditXml);

            if (productsResponse.XmlResponse.FirstChild["Discounts"] != null)
            {
                foreach (XmlNode disputeXml in productsResponse.XmlResponse.FirstChild["Discounts"])
                {
                    products.Discounts.Add(new Discount(disputeXml));
                }
            }

            // ID, Name and Color are read directly: a missing element fails with a null reference
            // and non-numeric text with a FormatException. The other fields go through XmlHelper's
            // Safe readers.
            foreach (XmlNode categoryXml in categoryListXml)
            {
                ProductCategory pc = new ProductCategory();
                pc.ID = int.Parse(categoryXml["ID"].InnerText);
                pc.Name = categoryXml["Name"].InnerText;
                pc.Color = int.Parse(categoryXml["Color"].InnerText);
                pc.Settings = XmlHelper.SafeInnerInt(categoryXml, "Settings");
                pc.AvailabilityStartTime = XmlHelper.SafeInnerText(categoryXml, "AvailabilityStartTime");
                pc.AvailabilityFinishTime = XmlHelper.SafeInnerText(categoryXml, "AvailabilityFinishTime");
                pc.CustomTax = XmlHelper.SafeInnerNullableDecimal(categoryXml, "CustomTax");
                pc.SortOrder = XmlHelper.SafeInnerInt(categoryXml, "SortOrder");
                pc.ParentId = XmlHelper.SafeInnerNullableInt(categoryXml, "ParentId");
                products.Categories.Add(pc);
            }

            // The suppliers the request asks for; each product is linked to its own below.
            if (productsResponse.XmlResponse.FirstChild["SupplierList"] != null)
                foreach (XmlNode supplierXml in productsResponse.XmlResponse.FirstChild["SupplierList"])
                    products.Suppliers.Add(new Supplier(supplierXml));

            // Each row ties a customer category, stored in ItemId, to a product and a price. A
            // missing Type is read as 0 and cast to ProductAdvancedPricingType.
            foreach (XmlNode pricingXml in customerCategoryPricingListXml)
            {
                Api.Types.CustomerCategoryPricing pricing = new Api.Types.CustomerCategoryPricing();

                pricing.ItemId = int.Parse(pricingXml["CustomerCategoryId"].InnerText);
                pricing.ProductId = int.Parse(pricingXml["ProductId"].InnerText);
                pricing.Price = XmlHelper.SafeInnerDecimal(pricingXml, "Price");
                pricing.IdType = (ProductAdvancedPricingType)XmlHelper.SafeInnerInt(pricingXml, "Type", 0);

                products.CustomerCategoryPricing.Add(pricing);
            }

            // Each product goes into exactly one list. Combo is tested first, so a product flagged
            // as both combo and gift voucher lands in Combos, and any other product goes to Items.
            // Supplier stays null when no loaded supplier has a matching ID, because
            // FirstOrDefault returns null.
            foreach (XmlNode itemXml in productListXml)
            {
                Product product = new Product(itemXml);
                product.Supplier = products.Suppliers.FirstOrDefault(s => s.ID == product.SupplierId);

                if (product.Combo)
                    products.Combos.Add(product);
                else
                    if(product.GiftVoucher)
                        products.GiftVouchers.Add(product);
                    else
                        products.Items.Add(product);
            }

            var optionXml = productsResponse.XmlResponse.FirstChild["Options"];
            if (optionXml != null)
            {
                foreach (XmlNode itemXml in optionXml)
                {
                    // The group Id is required and parsed strictly; Min and Max stay null when
                    // absent.
                    products.Options2Groups.Add(new ProductOption2Group(int.Parse(itemXml["Id"].InnerText))
                    {
                        Name = XmlHelper.SafeInnerText(itemXml, "Name"),
                        ProductId = XmlHelper.SafeInnerInt(itemXml, "ProductId"),
                        Min = XmlHelper.SafeInnerNullableInt(itemXml, "Min"),
                        Max = XmlHelper.SafeInnerNullableInt(itemXml, "Max"),
                    });
                }
            }

            var optionItemXml = productsResponse.XmlResponse.FirstChild["OptionsItems"];
            if (optionItemXml != null)
            {
                foreach (XmlNode itemXml in optionItemXml)
                {
                    // Default is true only when the element holds exactly 1; GroupId is required
                    // and links the item to its option group by Id.
                    products.Options2Items.Add(new ProductOption2Item(int.Parse(itemXml["Id"].InnerText))
                    {
                        GroupId = int.Parse(itemXml["GroupId"].InnerText),
                        Name = XmlHelper.SafeInnerText(itemXml, "Name"),
                        ProductId = XmlHelper.SafeInnerInt(itemXml, "ProductId"),
                        AddsToPrice = XmlHelper.SafeInnerNullableDecimal(itemXml, "AddsToPrice"),
                        Default = XmlHelper.SafeInnerInt(itemXml, "Default") == 1,
                    });
                }
            }

            // Built first so each stock matrix row below can look up its option IDs by its own Id.
            var stockMatrixOptionsByMatrixId = GetMaxtrixIds(productsResponse.XmlResponse.FirstChild);

            var stockMatrixXml = productsResponse.XmlResponse.FirstChild["StockMatrix"];
            if (stockMatrixXml != null)
            {
                foreach (XmlNode itemXml in stockMatrixXml)
                {
                    // A row with no entries in the option map gets an empty array, never null.
                    // Example: option rows (MatrixId 7, OptionId 3) and (7, 5) give the row with
                    // Id 7 Options2Ids [3, 5].
                    var id = int.Parse(itemXml["Id"].InnerText);
                    products.StockMatrix.Add(new Api.Types.StockMatrix
                    {
                        Id = id,
                        ProductId = XmlHelper.SafeInnerInt(itemXml, "ProductId"),
                        PriceOverride = XmlHelper.SafeInnerNullableDecimal(itemXml, "PriceOverride"),
                        Level = XmlHelper.SafeInnerDecimal(itemXml, "Level"),
                        Code = XmlHelper.SafeInnerText(itemXml, "Code"),
                        Options2Ids = stockMatrixOptionsByMatrixId.ContainsKey(id) ? stockMatrixOptionsByMatrixId[id].ToArray() : new int[0]
                    });
                }
            }

            return products;
        }

        /// <summary>
        /// Groups StockMatrixOptions rows by MatrixId and keeps each option ID in document order; a
        /// repeated pair is stored twice. When the section is absent it returns an empty
        /// dictionary, so the caller needs no null check.
        /// </summary>
        private static Dictionary<int, List<int>> GetMaxtrixIds(XmlNode firstChild)
        {
            Dictionary<int, List<int>> returnValue = new Dictionary<int, List<int>>();
            var stockMatrixXml = firstChild["StockMatrixOptions"];
            if (stockMatrixXml == null)
                return returnValue;

            foreach (XmlNode itemXml in stockMatrixXml)
            {
                var matrixId = int.Parse(itemXml["MatrixId"].InnerText);
                var optionId = int.Parse(itemXml["OptionId"].InnerText);

                if (!returnValue.ContainsKey(matrixId))
                {
                    returnValue.Add(matrixId, new List<int>());
                }
                returnValue[matrixId].Add(optionId);
            }

            return returnValue;
        }
    }

    /// <summary>
    /// Carries the API error code along with the message; the message-only constructor records
    /// UnknownError.
    /// </summary>
    public class ApiException : Exception
    {
        public ApiException(string exceptionText) : base(exceptionText)
        {
            ApiError = ApiResponse.ApiError.UnknownError;
        }

        /// <summary>
        /// The error code's enum name is appended to the message after a space, e.g. "AddProduct
        /// Error" followed by the code.
        /// </summary>
        public ApiException(string exceptionText, ApiResponse.ApiError apiError) : base(exceptionText + " " + apiError)
        {
            ApiError = apiError;
        }

        public ApiResponse.ApiError ApiError { get; private set; }
    }
}
