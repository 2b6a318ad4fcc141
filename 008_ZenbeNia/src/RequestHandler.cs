using System;
using System.Linq;
using System.Text;
using System.Net;
using System.Windows;

namespace ZenbeNia
{
    class RequestHandler
    {
        readonly HttpListenerContext Context;

        public RequestHandler(HttpListenerContext context)
        {
            Context = context;
        }

        internal static void StringResponse(HttpListenerContext context, string response)
        {
            try
            {
                context.Response.AddHeader("Access-Control-Allow-Origin", "*"); //allow access from javascript window
                byte[] StringToSend = Encoding.UTF8.GetBytes(response.ToString());
                context.Response.ContentLength64 = StringToSend.Length;
                context.Response.OutputStream.Write(StringToSend, 0, StringToSend.Length);
                context.Response.OutputStream.Close();
            }
            catch { }
        }

        public void ProcessRequest()
        {
            if (!PrintServer.Running) return;
            var UrlSegments = Context.Request.Url.AbsolutePath.Split('/');

            //handle requests
            if (UrlSegments.Length == 7 && UrlSegments[1] == "print") //request to print a sale  
            {
                try
                {
                    var CacheSale = StaffApiFunctions.RecallSale(Uri.UnescapeDataString(UrlSegments[3]), UrlSegments[5], UrlSegments[4], int.Parse(UrlSegments[2]), false);
                    Products products = MainWindow.SalesScreen.Products != null ? MainWindow.SalesScreen.Products : Products.LoadFromCache(FileCache.ProductsPath);
                    var StaffName = string.Empty;
                    foreach (var User in BusinessProfile.Staff)
                    {
                        if (User.ID == CacheSale.StaffId) StaffName = User.FullName;
                    }
                    Printing.PrintSale(CacheSale.ID ?? -1, StaffName, CacheSale.Items, CacheSale.DiscountPercent, CacheSale.Payments, CacheSale.Change, products, CacheSale.Customer, CacheSale.Date);
                }
                catch { }
            }

            StringResponse(Context, "<Result>Ok</Result>");
        }
    }
}
