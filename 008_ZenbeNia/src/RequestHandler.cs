/*
 * Answers each request taken from an HttpListener. A path shaped like a print request recalls a
 * stored sale through the staff API and prints it as an HTML receipt. Every request, print or not,
 * then gets a fixed Ok reply. The one exception is a stopped print server, which gets no reply.
 */
using System;
using System.Linq;
using System.Text;
using System.Net;
using System.Windows;
using ZenbeNia.BackgroundSync;
using ZenbeNia.Hardware.ModernPrinting;

namespace ZenbeNia
{
    class RequestHandler
    {
        readonly HttpListenerContext Context;

        public RequestHandler(HttpListenerContext context)
        {
            Context = context;
        }

        /// <summary>
        /// Sends the text as UTF-8 with an exact Content-Length, then closes the output stream to
        /// finish the reply; any failure while writing is ignored.
        /// </summary>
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
            // Nothing is written to the response on this path.
            if (!PrintServer.Running) return;
            // For example, "/print/12/abc%20d/x/3/" splits into seven segments, counting the empty
            // first and last ones. Segments 2 and 5 are parsed as integers and segment 3 is
            // unescaped; segments 4 and 6 are not read.
            var UrlSegments = Context.Request.Url.AbsolutePath.Split('/');

            //handle requests
            if (UrlSegments.Length == 7 && UrlSegments[1] == "print") //request to print a sale  
            {
                // Any failure here, including a non-numeric segment, is swallowed, so the client
                // still receives Ok.
                try
                {
                    // Uses the sales screen's product list when it has one, otherwise the synced
                    // copy.
                    Products products = MainWindow.SalesScreen.Products != null ? MainWindow.SalesScreen.Products : ProductSync.Products;
                    var CacheSale = StaffApiFunctions.RecallSale(Uri.UnescapeDataString(UrlSegments[3]), int.Parse(UrlSegments[5]), int.Parse(UrlSegments[2]), products.AllItems);
                    var StaffName = string.Empty;
                    foreach (var User in BusinessProfile.GetStaff())
                    {
                        if (User.ID == CacheSale.StaffId) StaffName = User.FullName;
                    }
                    ModernReceipt.PrintHtmlReceipt(CacheSale);
                }
                catch { }
            }

            StringResponse(Context, "<Result>Ok</Result>");
        }
    }
}
