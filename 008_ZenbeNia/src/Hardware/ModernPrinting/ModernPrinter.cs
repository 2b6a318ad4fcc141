using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Windows;
using ZenbeNia.Api;
using static ZenbeNia.BackgroundSync.ProductSync;
using ZenbeNia.Legacy.BusinessLogic;
using ZenbeNia.Legacy.BusinessLogic.Settings;
using ZenbeNia.Properties;
using Settings = ZenbeNia.Properties.Settings;
using TheArtOfDev.HtmlRenderer.WinForms;

namespace ZenbeNia.Hardware.ModernPrinting
{
    public static class ModernPrinter
    {

        public static void PrintHtmlReceipt(Sale sale, Store store)
        {
            new PrintTask().Print(sale, store);
        }

        public static string GenerateHtml(Sale sale, Store store, int? maxLogoWidth = null, bool embedLogo = false)
        {
            return Generate(sale,BackgroundSync.ProductSync.Products.Categories,BackgroundSync.ProductSync.Products.AllItems,sale.Customer,store,maxLogoWidth,embedLogo);
        }

        private class PrintTask
        {
            private Sale _sale;
            private Store _store;

            public void Print(Sale sale, Store store)
            {
                _sale = sale;
                _store = store;
                try
                {
                    var printController = new StandardPrintController();
                    var pd = new PrintDocument
                    {
                        PrintController = printController,
                        PrinterSettings =
                        {
                            PrinterName = Settings.Default.RawPrinterName
                        },
                        DefaultPageSettings =
                        {
                            Margins =
                                new Margins(LocalSettings.Values.ModernReceiptEngineSettings.LeftMargin,
                                    0, Settings.Default.Receipt_PreLines*2, Settings.Default.Receipt_PostLines*2)
                        }
                    };
                    pd.PrintPage += PrintPage;
                    pd.Print();
                }
                catch (Exception ex)
                {
                    ErrorMessageBox.ShowAsync("Receipt Error", ex.Message);
                }
            }

            private void PrintPage(object o, PrintPageEventArgs e)
            {
                var gr = e.Graphics;
                var html = GenerateHtml(_sale, _store, (int)(e.PageBounds.Width * 0.8), false);
                HtmlRender.RenderGdiPlus(gr, html, 0, 0, e.PageBounds.Width - LocalSettings.Values.ModernReceiptEngineSettings.RightMargin);
            }
        }

        private static string Generate(Sale sale, List<ProductCategory> productCategories, List<Product> products, Customer customer, Store store,int? maxLogoWidth = 0, bool embedLogo = false)
        {
            var textSetttings = ReceiptTextSettings.Create();

            StringBuilder sb = new StringBuilder();

            sb.AppendLine("<style>");
            sb.AppendLine($"\r\n\r\n* {{\r\n                        font-family: \"Segoe UI\", Verdana, Helvetica, Sans-Serif;\r\n                    }}\r\n\r\n        p.receipt {{\r\n                        margin: 0 0 0 10px;\r\n                    }}\r\n\r\n    div.line {{\r\n                        margin-top: 10px;\r\n                        margin-bottom: 10px;\r\n                        border-bottom: 1px solid black;\r\n                        width: 100%;\r\n                    }}\r\n\r\n                    .lm {{\r\n                        margin-top: 5px;\r\n                        margin-bottom: 5px;\r\n                    }}\r\n\r\n\r\n                    .row-border{{\r\n                        border-bottom: 1px solid black\r\n                    }}\r\n\r\n                    td {{\r\n                         padding: 3px 0 1px 0;\r\n                    }}\r\n\r\n\r\n                    .center {{ \r\n                        text-align: center;\r\n                    }}\r\n\r\n                    .right {{ \r\n                        text-align: right;\r\n                    }}\r\n\r\n                    .bold {{ \r\n                        font-weight: bold;\r\n                    }}\r\n\r\n.logo {{\r\n    max-width: {maxLogoWidth}px;\r\n    max-height: 100px;\r\n}}\r\n\r\n\r\n");
            sb.AppendLine("</style>");

            if (textSetttings.HasReceiptSetting(ReceiptSettings.Logo) && maxLogoWidth.HasValue && MainWindow.LoginScreen.businessLogo1.Visibility == Visibility.Visible && MainWindow.LoginScreen.businessLogo1.Source.ToString().StartsWith("file:///"))
            {
                if (embedLogo)
                {
                    sb.Append("<div style=\"text-align: center; margin-bottom: 20px;\"> <img class=\"logo\" src=\"data:image/jpeg;charset=utf-8;base64, " + GetLogoBase64() + "\" /></div>");
                }
                else
                {
                    sb.Append("<div style=\"text-align: center; margin-bottom: 20px;\"> <img class=\"logo\" src=\"" + MainWindow.LoginScreen.businessLogo1.Source + "\" /></div>");
                }
            }

            if (textSetttings.HasReceiptSetting(ReceiptSettings.Name))
            {
                sb.Append("<p class='receipt center' style='font-size: 120%'>");
                sb.AppendHtmlEncoded(BusinessProfile.BusinessName);
                sb.Append("</p>");

                if(!String.IsNullOrEmpty(BusinessProfile.BusinessDescription))
                {
                    sb.Append("<p class='receipt center' style='font-style: italic'>");
                    sb.AppendHtmlEncoded(BusinessProfile.BusinessDescription);
                    sb.Append("</p>");
                }
            }

            if (textSetttings.HasReceiptSetting(ReceiptSettings.Address))
            {
                sb.Append("<p class='receipt center'>");
                if (store != null && !string.IsNullOrEmpty(BusinessProfile.BusinessAddress))
                {
                    sb.AppendHtmlEncoded(store.Address);
                }
                else
                {
                    sb.AppendHtmlEncoded(BusinessProfile.BusinessAddress);
                }
                sb.Append("</p>");
            }

            sb.Append(Hr);

            if (textSetttings.HasReceiptSetting(ReceiptSettings.SubTitle) && !string.IsNullOrEmpty(textSetttings.Subtitle))
            {
                sb.Append("<p class='receipt'>");
                sb.AppendHtmlEncoded(textSetttings.Subtitle);
                sb.Append("</p>");
            }

            if (textSetttings.HasReceiptSetting(ReceiptSettings.TaxInfo))
            {
                sb.Append("<p class='receipt'>");
                sb.AppendHtmlEncoded(textSetttings.TaxInfo);
                sb.Append("</p>");
            }

            if (textSetttings.HasReceiptSetting(ReceiptSettings.SaleId)
                && (sale.ID ?? sale.RecallId).HasValue)
            {
                sb.Append("<p class='receipt'>");
                sb.AppendHtmlEncoded(textSetttings.SaleId + " " + (sale.RecallId ?? sale.ID));
                sb.Append("</p>");
            }

            if (customer != null
                && (textSetttings.HasReceiptSetting(ReceiptSettings.CustomerName) ||
                    textSetttings.HasReceiptSetting(ReceiptSettings.CustomerPhone) ||
                    textSetttings.HasReceiptSetting(ReceiptSettings.CustomerAddress)))
            {
                AppendCustomerDetails(textSetttings, customer, sb);
            }

            AppendItems(textSetttings, sb, sale, productCategories,products);

            if (textSetttings.HasReceiptSetting(ReceiptSettings.TimeAndDate))
            {
                sb.Append("<p class='receipt center'>");
                sb.AppendHtmlEncoded(DateTime.Now.ToString());

                sb.Append("</p>");
            }

            if (textSetttings.HasReceiptSetting(ReceiptSettings.SalesPerson))
            {
                var staff = BusinessProfile.GetStaff()?.FirstOrDefault(s => s.ID == sale.StaffId);
                var finalStaffName = string.IsNullOrEmpty(staff?.FullName) ? BusinessProfile.FirstName : (staff.FullName.Contains(" ") ? staff.FullName.Substring(0, staff.FullName.IndexOf(" ")) : staff.FullName);
                if (!string.IsNullOrEmpty(finalStaffName))
                {
                    var spaceIndex = finalStaffName.IndexOf(" ", StringComparison.Ordinal);
                    if (spaceIndex != -1)
                        finalStaffName = finalStaffName.Substring(0, spaceIndex);

                    sb.Append("<p class='receipt center'>");
                    sb.AppendHtmlEncoded(textSetttings.SalesPerson + " " + finalStaffName);
                    sb.Append("</p>");
                }
            }

            if (textSetttings.HasReceiptSetting(ReceiptSettings.Footer))
            {
                if (!string.IsNullOrEmpty(textSetttings.Footer))
                {
                    sb.Append("<p class='receipt center'>");
                    sb.AppendHtmlEncoded(textSetttings.Footer);
                    sb.Append("</p>");
                }
            }

            return sb.ToString();
        }

        private static string GetLogoBase64()
        {
            try
            {
                Uri uri = new Uri(MainWindow.LoginScreen.businessLogo1.Source.ToString());
                byte[] imageArray = File.ReadAllBytes(uri.LocalPath);
                return Convert.ToBase64String(imageArray);
            }
            catch
            {
                return string.Empty;
            }
        }


        private static string Hr => "<div class=\"line\"></div>";

        private static string RowBorder => "<tr><td colspan=\"2\" class=\"row-border\"></td></tr>";


        private static void AppendCustomerDetails(ReceiptTextSettings textSetttings, Customer customer, StringBuilder sb)
        {
            sb.Append(Hr);

            if (textSetttings.HasReceiptSetting(ReceiptSettings.CustomerName))
            {
                sb.Append("<p class='receipt'>");
                sb.AppendHtmlEncoded(customer.CompleteName);
                sb.Append("</p>");
            }

            if (textSetttings.HasReceiptSetting(ReceiptSettings.CustomerPhone) && !string.IsNullOrEmpty(customer.Phone))
            {
                sb.Append("<p class='receipt'>");

                if (!string.IsNullOrEmpty(customer.Phone))
                {
                    sb.Append("<strong>Phone: </strong>");
                }
                sb.AppendHtmlEncoded(customer.Phone);

                sb.Append("</p>");
            }

            if (textSetttings.HasReceiptSetting(ReceiptSettings.CustomerPhone) && !string.IsNullOrEmpty(customer.PhoneMob))
            {
                sb.Append("<p class='receipt'>");

                if (!string.IsNullOrEmpty(customer.PhoneMob))
                {
                    sb.Append("<strong>Mobile: </strong>");
                }
                sb.AppendHtmlEncoded(customer.PhoneMob);

                sb.Append("</p>");
            }

            if (textSetttings.HasReceiptSetting(ReceiptSettings.CustomerAddress) && !string.IsNullOrEmpty(customer.Address))
            {
                sb.Append("<p class='receipt'>");

                if (!string.IsNullOrEmpty(customer.Address) && customer.AddressShipping != customer.Address)
                {
                    sb.Append("<strong>Address: </strong>  <br />");
                }

                sb.AppendHtmlEncoded(customer.Address);

                sb.Append("</p>");
            }

            if (textSetttings.HasReceiptSetting(ReceiptSettings.CustomerAddress) && !string.IsNullOrEmpty(customer.AddressShipping) && customer.AddressShipping != customer.Address)
            {
                sb.Append("<p class='receipt'>");

                if (!string.IsNullOrEmpty(customer.AddressShipping) && customer.AddressShipping != customer.Address)
                {
                    sb.Append("<strong>Shipping: </strong>  <br />");
                }

                sb.AppendHtmlEncoded(customer.AddressShipping);

                sb.Append("</p>");
            }
        }

        private static void AppendItems(ReceiptTextSettings textSetttings, StringBuilder sb, Sale sale, List<ProductCategory> productCategories,List<Product> products)
        {
            sb.Append(Hr);

            sb.Append("<table  style=\"width: 100%;\">");
            foreach (var item in sale.Items ?? new List<SaleItem>())
            {
                var product = products.FirstOrDefault(p => p.ID == item.ProductID);
                var productName = product?.Name ?? "Deleted";

                if (product?.HideOnReceipt == true) continue;

                sb.Append("<tr>");
                sb.Append("<td>");

                sb.Append($"<strong>{item.Quantity.ToStringTrimTrailingZeros()}</strong> ");

                sb.AppendHtmlEncoded(productName);

                if (item.DiscountAmount > 0)
                {
                    switch (item.DiscountType)
                    {
                        case ProductDiscountType.Amount:
                            sb.Append($"<i>&nbsp;{Finance.Format(item.DiscountAmount)} off </i>");
                            break;
                        case ProductDiscountType.Percent:
                            sb.Append($"<i>&nbsp;{item.DiscountAmount.ToStringTrimTrailingZeros()}% off </i>");
                            break;
                    }
                }

                sb.Append("</td>");
                sb.Append("<td style=\"text-align:right\">");
                sb.Append($"<strong>{Finance.Format(item.Total)}</strong> ");
                sb.Append("</td>");
                sb.Append("</tr>");
            }
            sb.Append("</table>");

            sb.Append(Hr);

            if (textSetttings.HasReceiptSetting(ReceiptSettings.Notes) && !string.IsNullOrEmpty(sale.Notes))
            {
                sb.Append("<p class='receipt'>");
                sb.AppendHtmlEncoded(sale.Notes);
                sb.Append("</p>");
                sb.Append(Hr);
            }

            sb.Append("<div style=\"margin-left: 20px; margin-bottom: 20px;\">");
            sb.Append("<table  style=\"width: 100%;\">");

            if (sale.DiscountPercent != 0)
            {
                sb.Append($"<tr><td>{(sale.DiscountPercent > 0 ? "Discount" : "Surcharge")}</td>");
                sb.Append("<td style=\"text-align:right\">");

                if (sale.DiscountPercent > 0)
                {
                    sb.Append($"-{Finance.Format(Finance.GetCustomerCategoryDiscountAmount(sale.Items, sale.DiscountPercent))}");
                }
                else
                {
                    sb.Append($"+{Finance.Format(Finance.GetCustomerCategoryDiscountAmount(sale.Items, -sale.DiscountPercent))}");
                }

                sb.Append("</td></tr>");
                sb.Append(RowBorder);
            }

            sb.Append("<tr><td>Included Tax</td>");
            sb.Append("<td style=\"text-align:right\" >");
            sb.Append(Finance.Format(Finance.GetTaxAmount(sale.Items, sale.DiscountPercent, 0)));
            sb.Append("</td></tr>");
            sb.Append(RowBorder);

            sb.Append("<tr style=\"font-weight: bold;\"><td>Total</td>");
            sb.Append("<td style=\"text-align:right\">");
            sb.Append(Finance.Format(Finance.GetSaleTotal(sale.Items, 0, 0) - Finance.GetCustomerCategoryDiscountAmount(sale.Items, sale.DiscountPercent)));
            sb.Append("</td></tr>");
            sb.Append(RowBorder);

            foreach (var payment in sale.Payments ?? new List<Payment>())
            {
                sb.Append("<tr><td>");
                sb.AppendHtmlEncoded(payment.TypeText);
                sb.Append("</td>");
                sb.Append("<td style=\"text-align:right\">");

                sb.AppendHtmlEncoded(Finance.Format(payment.Amount));
                sb.Append("</td></tr>");
                sb.Append(RowBorder);
            }

            sb.Append("<tr style=\"font-weight: bold;\"><td>Outstanding</td>");
            sb.Append("<td style=\"text-align:right\">");
            sb.Append(Finance.Format(Finance.GetSaleTotal(sale.Items, sale.DiscountPercent, 0) - Finance.GetPaymentTotal(sale.Payments)));
            sb.Append("</td></tr>");
            sb.Append(RowBorder);
            sb.Append("</table>");
            sb.Append("</div>");
        }
    }
}
