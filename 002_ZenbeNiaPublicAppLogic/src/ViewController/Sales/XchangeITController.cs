/*
 * Lists pending XchangeIT messages that are not yet in the current sale, lets the user pick one,
 * and on Accept passes its barcode to the helper. The helper and sale manager are supplied through
 * setters rather than the constructor, and ViewLoaded reads both, so both setters must run first.
 * Messages are ordered by terminal and then by issue time. Each row shows the message's age, item
 * count, total and transaction lines, coloured by terminal. Clicking a row stores its message and
 * enables Accept; Accept handles that message's barcode and then closes.
 */
using ZenbeNia.Public.AppLogic.Helpers;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.ViewController.Dynamic;
using ZenbeNia.Public.AppLogic.ViewModel;
using ZenbeNia.Public.Model;
using static ZenbeNia.Public.Model.XchangeIT.XchangeITAPIClient;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Message = ZenbeNia.Public.Model.XchangeIT.XchangeITAPIClient.Message;

namespace ZenbeNia.Public.AppLogic.ViewController.Sales
{
    public class XchangeITController : GenericListViewController
    {
        private IXchangeITHelper _xchangeITHelper;
        private ISaleManager _saleManager;
        /// <summary>
        /// Set by a row click and read by AcceptOnClicked; while it is null, Accept closes the
        /// screen without handling a barcode.
        /// </summary>
        private Message _selectedMessage = null;
        private List<Message> _allMessages;

        public XchangeITController(IViewService viewService, IMessageBox messageBox) : base(viewService, messageBox)
        {
        }

        /// <summary>
        /// Must be called before the view loads, because ViewLoaded fetches messages through it.
        /// </summary>
        public void SetXchangeITHelper(IXchangeITHelper xchangeITHelper)
        {
            _xchangeITHelper = xchangeITHelper;
        }

        /// <summary>
        /// Must be called before the view loads, because the barcode check in ViewLoaded reads the
        /// current sale through it.
        /// </summary>
        public void SetSaleManager(ISaleManager saleManager)
        {
            _saleManager = saleManager;
        }


        /// <summary>
        /// Six row colours, cycled by terminal number.
        /// </summary>
        private static readonly string[] TerminalColours = new string[]
        {
            "#7FFFD4",
            "#FAD5A5",
            "#D8BFD8",
            "#FFFF8F",
            "#9FE2BF",
            "#87CEEB"
        };

        /// <summary>
        /// A terminal that does not parse as an integer gets white; a numeric one picks by
        /// remainder, e.g. terminal 8 gives 8 % 6 = 2, the third colour.
        /// </summary>
        private static string Color(string issuerOutletTerminal)
        {
            if (!int.TryParse(issuerOutletTerminal, out var terminal))
            {
                return "#ffffff";
            }

            return TerminalColours[terminal % TerminalColours.Length];
        }

        /// <summary>
        /// Items with no barcode are filtered out first, so a null or empty message barcode never
        /// matches any item.
        /// </summary>
        private bool MessageBarcodeAlreadyInSaleManager(string barcode)
        {
            return _saleManager
                .Sale
                .Items
                .Where(saleItem => !string.IsNullOrEmpty(saleItem.XchangeITBarcode))
                .Any(saleItem => saleItem.XchangeITBarcode == barcode);
        }

        protected override void ViewLoaded()
        {
            // The ?. leaves the list null when the helper returns null, and the check below treats
            // that as nothing to show.
            _allMessages = _xchangeITHelper.GetAllMessages()
                ?.OrderBy(p => p.IssuerOutletTerminal)
                .ThenBy(p => p.IssuedUTC)
                .ToList();

            if (_allMessages != null && _allMessages.Count > 0)
            {
                // Capacity is sized for every message, but messages already in the sale are
                // skipped, so fewer rows may be added.
                var view = new List<XchangeITListItem>(_allMessages.Count);

                foreach (var message in _allMessages)
                {
                    if (MessageBarcodeAlreadyInSaleManager(message.SessionUpc))
                    {
                        // Already in the sale, this is marked as served
                        continue;
                    }

                    var item = new XchangeITListItem();

                    var timeAgo = DateTime.UtcNow - message.IssuedUTC;
                    var timeAgoString = new StringBuilder("Time ago: ");
                    // Days, hours and minutes are shown once the elapsed time reaches them; under a
                    // minute reads "less than a minute".
                    if (timeAgo.Days > 0)
                    {
                        timeAgoString.Append($"{timeAgo.Days} days, ");
                    }
                    // TotalHours is tested rather than Hours, so once an hour has passed a zero
                    // hour part still prints, e.g. 1 day 0 h 3 min reads "1 days, 0 hours, 3
                    // minutes", and 90 seconds reads "1 minutes".
                    if (timeAgo.TotalHours >= 1)
                    {
                        timeAgoString.Append($"{timeAgo.Hours} hours, ");
                    }
                    if (timeAgo.TotalMinutes >= 1)
                    {
                        timeAgoString.Append($"{timeAgo.Minutes} minutes");
                    }
                    else
                    {
                        timeAgoString.Append("less than a minute");
                    }

                    // Example row text: "Time ago: 5 minutes, Items: 3, Total: 12.50".
                    item.Text = $"{timeAgoString}, Items: {message.TransactionSize}, Total: {message.SessionBalance}";

                    item.TerminalText = $"Terminal: {message.IssuerOutletTerminal}";
                    item.Color = Color(message.IssuerOutletTerminal);
                    if (message.Transactions != null)
                    {
                        // Capacity comes from TransactionSize, while the lines themselves come
                        // from Transactions, so the two counts need not agree.
                        item.TransactionList = new List<string>(message.TransactionSize);
                        foreach (var transaction in message.Transactions)
                        {
                            item.TransactionList.Add($"- {transaction.Quantity}x {transaction.Description}");
                        }
                    }

                    // Each foreach iteration has its own message variable, so each row's handler
                    // selects the message it was built from.
                    Action<XchangeITListItem> setTitle = _ => 
                    {
                        _selectedMessage = message;
                        View.Title = $"Selected from terminal {message.IssuerOutletTerminal} : {message.TransactionSize} items, total: {message.SessionBalance}";
                    };

                    item.ClickCommand = new Command(() =>
                    {
                        setTitle(item);
                        // Accept is enabled here, once a row has been picked.
                        View.Accept.Enabled = true;
                    } );
                    view.Add(item);
                }

                // The list items are replaced only when there are messages; with none, the list is
                // left as it was and only the title and handlers are set.
                View.ListView.Items = view;
            }

            View.Title = "Select Sale";

            View.Cancel.Clicked += (s, e) => { PopViewController(); };
            View.Accept.Clicked += AcceptOnClicked;
        }

        private async void AcceptOnClicked(object sender, EventArgs e)
        {
            try
            {
                // With no selection, no barcode is handled and the screen simply closes.
                if (_selectedMessage != null)
                {
                    await _xchangeITHelper.HandleBarcodeAsync(_selectedMessage.SessionUpc);
                }

                // The screen closes only if the barcode was handled without throwing; on failure
                // it stays open and the error is shown.
                PopViewController();
            }
            catch (Exception ex)
            {
                await HandleExceptionAsync("Error", ex);
            }
        }
    }
}
