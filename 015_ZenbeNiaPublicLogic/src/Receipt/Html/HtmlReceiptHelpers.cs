/*
 * Builds receipt and voucher HTML by appending fragments to a StringBuilder through extension
 * methods, then wrapping the finished body in a full html document. The paragraph helpers
 * HTML-encode their text and turn its line breaks into br tags, so callers pass plain text. The
 * markup they emit uses the receipt, center, large, xlarge and bold classes styled by Style, which
 * AppendStyle or the style flag of the wrap methods inserts. The Epay and EziPay methods render
 * prebuilt receipt lines one per paragraph and pass a monospace style block to Wrap as extra head
 * content.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using ZenbeNia.Public.Model.Epay.Epay.Response;

namespace ZenbeNia.Public.Logic.Receipt.Html
{
    public static class HtmlReceiptHelpers
    {
        /// <summary>
        /// Stylesheet for customer receipts. Its class names match those written by the paragraph
        /// helpers below, so renaming a class here needs the same change there.
        /// </summary>
        public static string Style => @"

                    * {
                        font-family: ""Segoe UI"", Verdana, Helvetica, Sans-Serif;
                        font-size: 16px;
                    }

                    p.receipt {
                        margin: 0 0 0 10px;
                    }

                    p.center { 
                        text-align: center;
                    }

                    p.large { 
                        font-size: 20px;
                    }

                    p.xlarge { 
                        font-size: 26px;
                    }

                    p.itemline {
                        border-bottom: 1px solid black;
                    }

                    .right {
                        text-align: right;
                    }

                    .bold {
                        font-weight: bold;
                    }

                    .strike {
                        text-decoration: line-through;
                    }

                    hr {
                        margin-top: 10px;
                        margin-bottom: 10px;
                        border: 0;
                        border-top: 1px solid  #666;
                    }

table {
    margin-bottom: 14px;
}

td.bb {
    padding-bottom: 6px;
    padding-top: 6px;
    border-bottom: 1px solid #666;
}

            ";

        /// <summary>
        /// Separate stylesheet with its own text-bold, text-italic, sized, line and row-border
        /// classes. AppendStyle and the wrap methods insert only Style, never this one.
        /// </summary>
        public static string KitchenStyle => @"

                  * {
                        font-family: ""Segoe UI"", Verdana, Helvetica, Sans-Serif;
                        font-size: 16px;
                    }

                .text-bold {
                    font-weight: bold;
                }
                .text-italic {
                    font-style: italic;
                }
                .text-2x {
                        font-size: 18px;
                }
                .text-3x {
                        font-size: 20px;
                }

        p.receipt {
                        margin: 0 0 0 10px;
                    }

    div.line {
                        margin-top: 10px;
                        margin-bottom: 10px;
                        border-bottom: 1px solid black;
                        width: 100%;
                    }

                    .lm {
                        margin-top: 5px;
                        margin-bottom: 5px;
                    }


                    .row-border{
                        border-bottom: 1px solid black
                    }

                    td {
                         padding: 3px 0 1px 0;
                    }


                    .center { 
                        text-align: center;
                    }

                    .right { 
                        text-align: right;
                    }

                    .bold { 
                        font-weight: bold;
                    }


            ";

        public static void AppendHtmlNewLine(this StringBuilder sb)
        {
            sb.Append("<br />");
        }

        /// <summary>
        /// Writes Style first and any CustomCss in a second style block after it, so custom rules
        /// of equal specificity override the built-in ones by coming later. A null settings object
        /// or an empty CustomCss gives only the built-in block.
        /// </summary>
        public static void AppendStyle(this StringBuilder sb, Model.ReceiptTextSettings ts = null)
        {
            sb.AppendLine("<style>");
            sb.AppendLine(Style);
            sb.AppendLine("</style>");

            if (!string.IsNullOrEmpty(ts?.CustomCss))
            {
                sb.AppendLine("<style>");
                sb.AppendLine(ts.CustomCss);
                sb.AppendLine("</style>");
            }
        }

        /// <summary>
        /// Maps each flag set in format to a class name, padding each with spaces so several can be
        /// joined. Example: Center|Bold gives class="receipt  center  bold ". With no matching
        /// flags, the paragraph keeps only the receipt class.
        /// </summary>
        public static void AppendParagraph(this StringBuilder sb, string text, ModernPrintingFormat format = ModernPrintingFormat.None)
        {
            var cssClasses = "";

            if (format.HasFlag(ModernPrintingFormat.Center))
                cssClasses += " center ";

            if (format.HasFlag(ModernPrintingFormat.Bold))
                cssClasses += " bold ";

            if (format.HasFlag(ModernPrintingFormat.MarginTop10))
                cssClasses += " mt-10 ";

            sb.Append($"<p class=\"receipt {cssClasses}\">");
            sb.AppendHtmlEncoded(text);
            sb.Append("</p>");
        }

        /// <summary>
        /// Null or empty text appends nothing, so the paragraph helpers still emit an empty p
        /// element instead of failing.
        /// </summary>
        public static void AppendHtmlEncoded(this StringBuilder sb, string text)
        {
            if (string.IsNullOrEmpty(text))
                return;

            sb.Append(HtmlEncode(text, true));
        }

        /// <summary>
        /// Encoding runs before the newline replacement, so the inserted br tags stay markup while
        /// angle brackets from the text are escaped. CRLF is replaced before a lone LF so a Windows
        /// line ending leaves no stray carriage return. Example: "a&lt;b\r\nc" becomes
        /// "a&amp;lt;b&lt;br /&gt;c".
        /// </summary>
        public static string HtmlEncode(string text, bool autoNewLine)
        {
            if (autoNewLine)
                return WebUtility.HtmlEncode(text).Replace("\r\n", "<br />").Replace("\n", "<br />");

            return WebUtility.HtmlEncode(text);
        }

        #region Internal

        /// <summary>
        /// Bold here wraps the text in a b element inside the paragraph, whereas CenterXLarge adds
        /// the bold class instead.
        /// </summary>
        internal static void CenterLarge(this StringBuilder sb, string text, bool bold = false)
        {
            sb.Append("<p class='receipt center large'>");
            if (bold)
                sb.Append("<b>");
            sb.AppendHtmlEncoded(text);
            if (bold)
                sb.Append("</b>");
            sb.Append("</p>");
        }

        internal static void CenterXLarge(this StringBuilder sb, string text, bool bold = false)
        {
            var b = bold ? "bold" : "";

            sb.Append($"<p class='receipt center xlarge {b}'>");
            sb.AppendHtmlEncoded(text);
            sb.Append("</p>");
        }

        /// <summary>
        /// The className argument is inserted into the class attribute as given, so callers may
        /// pass several space-separated class names.
        /// </summary>
        internal static void Center(this StringBuilder sb, string text, string className = "")
        {
            sb.Append($"<p class='receipt center {className}'>");
            sb.AppendHtmlEncoded(text);
            sb.Append("</p>");
        }

        internal static void CenterBold(this StringBuilder sb, string text)
        {
            sb.Append("<p class='receipt center bold'>");
            sb.AppendHtmlEncoded(text);
            sb.Append("</p>");
        }

        internal static void Plain(this StringBuilder sb, string text)
        {
            sb.Append("<p class='receipt'>");
            sb.AppendHtmlEncoded(text);
            sb.Append("</p>");
        }

        internal static void Hr(this StringBuilder sb)
        {
            sb.Append("<hr />");
        }

        /// <summary>
        /// A count of zero or less writes nothing.
        /// </summary>
        internal static void Br(this StringBuilder sb, int count = 1)
        {
            for (int i = 0; i < count; i++)
            {
                sb.Append("<br />");
            }
        }

        internal static void BoldCentre(this StringBuilder sb, string text)
        {
            sb.Append("<p class='receipt center'><b>");
            sb.AppendHtmlEncoded(text);
            sb.Append("</b></p>");
        }

        /// <summary>
        /// Drops each row whose last cell equals the formatted zero amount. The test is a string
        /// comparison, so it matches only rows whose amounts were formatted the same way by
        /// Finance.Format. A row with no cells makes Last throw.
        /// </summary>
        internal static string[][] RemoveZeros(params string[][] data)
        {
            return data.Where(d => d.Last() != Finance.Format(0m)).ToArray();
        }

        /// <summary>
        /// Renders rows as a full-width table with no cell spacing, where the last cell of each row
        /// is right-aligned so amounts line up. Rows may have different cell counts. It returns
        /// false and writes nothing when there are no rows, and true otherwise. Example: ["Tea
        /// (2)", "3.00"] gives a left cell and a right-aligned cell.
        /// </summary>
        internal static bool SplitTable(this StringBuilder sb, params string[][] data)
        {

            if (data.Length == 0) return false;

            sb.Append("<table  style=\"width: 100%; border-spacing: 0px; \">");

            for (int i = 0; i < data.Length; i++)
            {
                var row = data[i];

                sb.Append("<tr>");

                for (int j = 0; j < row.Length; j++)
                {
                    // A row with one cell counts as last, so its only cell is right-aligned.
                    if (j == (row.Length - 1))
                    {
                        sb.Append("<td style=\"text-align: right;\">");
                    }
                    else
                    {
                        sb.Append("<td>");
                    }

                    sb.AppendHtmlEncoded(row[j]);
                    sb.Append("</td>");
                }

                sb.Append("</tr>");
            }

            sb.Append("</table>");

            return true;
        }
        #endregion

        /// <summary>
        /// Reads the file and places it twice ahead of the html, once as a base64 data URI and once
        /// as a file reference. An empty path or any failure while reading returns the html
        /// unchanged.
        /// </summary>
        public static string PrependLogo(string html, string filePath)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                return html;
            }

            try
            {
                var b64 = System.IO.File.ReadAllBytes(filePath);
                var logoB64 = Convert.ToBase64String(b64);
                return $"<img src=\"data:image/jpeg;charset=utf-8;base64,{logoB64}\" width=\"100\" height=\"100\" /><img src=\"file:/{filePath}\" width=\"100\" height=\"100\" />{html}";
            }
            catch
            {
                // Ignore everything to ensure this never crashes
            }

            return html;

        }

        /// <summary>
        /// Only the title is encoded, and html is inserted as is, so it must already be markup. The
        /// body shows the content in a 500px white box centred on a grey background. Setting style
        /// to true inlines Style in the head.
        /// </summary>
        public static string ReceiptWrap(string html, string title, bool style = false)
        {
            return $@"<html>
               <head>
                  <title>{HtmlEncode(title, false)}</title>{(style ? $"<style>{Style}</style>" : "")}</head>
               <body style=""font-family: 'Trebuchet MS', Helvetica, sans-serif; margin: 0; padding: 0"">
                  <div style=""background: #F1F1F1; padding: 20px"">
                     <div style=""width: 500px; margin: 10px auto; background: white; border: 2px solid #ECECEC;  padding: 10px"">
                        {html}
                     </div>
                  </div>
               </body>
            </html>
            ";
        }

        /// <summary>
        /// Same document shell without the box. The head argument goes into the head element after
        /// the optional Style block, which is how the Epay and EziPay methods inject their
        /// fixed-width styles.
        /// </summary>
        public static string Wrap(string html, string title, bool style = false, string head = "")
        {
            return $@"<html>
               <head>
                  <title>{HtmlEncode(title, false)}</title>{(style ? $"<style>{Style}</style>" : "")} {head}</head>
               <body style=""margin: 0; padding: 0"">
                        {html}
               </body>
            </html>
            ";
        }

        /// <summary>
        /// Each line is trimmed, then its inner spaces become non-breaking spaces so the column
        /// layout of the fixed-width text survives HTML whitespace collapsing. The optional logo is
        /// placed above the lines.
        /// </summary>
        public static string EziPayVoucher(string[] strings, string logoBase64)
        {
            var log = new StringBuilder();

            if (!string.IsNullOrEmpty(logoBase64))
            {
                log.Append($"<div style=\"text-align: center; margin-bottom: 20px;\"> <img style=\"max-width: 80%; max-height: 100px;\" src=\"data:image/jpeg;charset=utf-8;base64,{logoBase64}\" /></div>");
            }

            foreach (var s in strings)
            {
                log.Append($"<p>{s.Trim().Replace(" ", "&nbsp;")}</p>");
            }

            return Wrap(log.ToString(), "Epay Voucher", false, GetFixedWidthStyle());
        }

        /// <summary>
        /// Uses the same line rendering as EziPayVoucher but has no logo.
        /// </summary>
        public static string EziPayMerchant(string[] strings)
        {
            var log = new StringBuilder();

            foreach (var s in strings)
            {
                log.Append($"<p>{s.Trim().Replace(" ", "&nbsp;")}</p>");
            }

            return Wrap(log.ToString(), "Epay Voucher", false, GetFixedWidthStyle());
        }

        /// <summary>
        /// Builds the style block passed to Wrap as head content. Doubled braces are escaped CSS
        /// braces inside the interpolated string. Setting center to false drops text-align for both
        /// p and h1. With the defaults, paragraphs are centred at 10px and h1 at 18px.
        /// </summary>
        private static string GetFixedWidthStyle(bool center = true, int? fontSize = 10, int h1FontSize = 18)
        {
            return $@"<style>
                    * {{
                    font-family: ""Lucida Sans Typewriter"", monospace;
                    }}
                    p {{ 
                    {(center ? "text-align: center;" : "")}
                    margin: 0; 
                    font-size: {fontSize}px;
                    }}
                    h1 {{
                    {(center ? "text-align: center;" : "")}
                    font-size: {h1FontSize}px;
                    margin: 0 10px;
                    }}
                    </style>";
        }

        /// <summary>
        /// Adds the optional QR markup first, then the optional logo, then each customer line in
        /// bold in its own paragraph. Empty lines become br tags to keep blank spacing. A missing
        /// RECEIPT or CUSTOMER list leaves only the QR markup and logo. Text stays left-aligned
        /// because center is false.
        /// </summary>
        public static string EpayVoucher(SaleDirectResponse receipt, string qrCodeHtml, string logoBase64, int? fontSize = 10, int h1FontSize = 18)
        {
            var log = new StringBuilder();
            if (!string.IsNullOrEmpty(qrCodeHtml)) { log.Append(qrCodeHtml); log.Append("<br />"); }
            TryAppendLogo(log, logoBase64);
            foreach (var s in receipt.RECEIPT?.CUSTOMER ?? new List<string>())
            {
                if (string.IsNullOrEmpty(s))
                    log.Append("<br />");
                else
                    log.Append($"<p><b>{s}</b></p>");
            }

            return Wrap(log.ToString(), "Epay Voucher", false, GetFixedWidthStyle(false, fontSize, h1FontSize));
        }

        /// <summary>
        /// A duplicate print gets a marker paragraph first. If receipt, RECEIPT or MERCHANT is
        /// null, a single placeholder line is shown instead of the merchant lines.
        /// </summary>
        public static string EpayMerchant(SaleDirectResponse receipt, bool isDuplicate, int? fontSize = 10, int h1FontSize = 18)
        {
            var log = new StringBuilder();

            if (isDuplicate)
                log.Append("<p><b>* DUPLICATE *</b></p>");

            foreach (var s in receipt?.RECEIPT?.MERCHANT ?? new List<string> { "Merchant receipt empty" })
            {
                if (string.IsNullOrEmpty(s))
                    log.Append("<br />");
                else
                    log.Append($"<p><b>{s}</b></p>");
            }

            return Wrap(log.ToString(), "Epay Voucher", false, GetFixedWidthStyle(false, fontSize, h1FontSize));
        }

        /// <summary>
        /// Builds the same centred logo block as EziPayVoucher, but its data URI declares PNG
        /// rather than JPEG.
        /// </summary>
        private static void TryAppendLogo(StringBuilder sb, string logoBase64)
        {
            if (string.IsNullOrEmpty(logoBase64))
                return;

            sb.Append($"<div style=\"text-align: center; margin-bottom: 20px;\"> <img style=\"max-width: 80%; max-height: 100px;\" src=\"data:image/png;charset=utf-8;base64,{logoBase64}\" /></div>");
        }
    }
}
