/*
 * Turns epay barcode scans, card swipes and sale-screen button presses into single-quantity sale
 * items. Each of these entry points first requires the epay manager to be configured. It then
 * resolves one or more epay products from the manager's lists, asking the user to choose a
 * product, type a card number or enter an amount when needed. Resolved products end in one of two
 * adders. Each adder posts a sale item under the manager's single generic epay product id, records
 * the real product and, for ETU products, the PAN in the item's notes, and can also print the
 * product barcode. ViewLoaded and ViewUnloaded must be called in pairs to start and stop the
 * manager and its change forwarding.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware.CardReader;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.ThirdParty;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Epay.Epay;

namespace ZenbeNia.Public.AppLogic.ViewController.Sales.Epay
{
    internal class EpayProductController
    {
        /// <summary>
        /// Buttons are offered only while the manager reports itself configured; the same check
        /// gates the barcode, card and product handlers below.
        /// </summary>
        public bool HasButtons { get { return Manager.IsConfigured; } }
        public IEpayManager Manager { get; internal set; }

        private readonly IViewService _viewService;
        private readonly IMessageBox _messageBox;
        private readonly ISaleManager _saleManager;
        private readonly IPrinterManager _printerManager;
        private readonly ISystemSettings _systemSettings;
        private readonly ViewControllerBase _parentController;
        /// <summary>
        /// Created lazily by HandleBarcode and then reused. HandleScannedEtu relies on it already
        /// existing, which holds because that prompt is only reached from HandleBarcode after
        /// creation.
        /// </summary>
        private EpayScanningProcessor _epayScanningProcessor;

        public EpayProductController(
            IViewService viewService,
            IMessageBox messageBox,
            ISaleManager saleManager,
            IEpayManager epayManager,
            IPrinterManager printerManager,
            ISystemSettings systemSettings,
            ViewControllerBase parentController)
        {
            _viewService = viewService;
            _messageBox = messageBox;
            _saleManager = saleManager;
            this.Manager = epayManager;
            _printerManager = printerManager;
            _systemSettings = systemSettings;
            _parentController = parentController;
        }

        /// <summary>
        /// Returns false to leave the barcode unclaimed, when the manager is not configured or
        /// nothing matches. Returns true once it has acted on the barcode, including after showing
        /// an error.
        /// </summary>
        internal bool HandleBarcode(string barcode)
        {
            if (!Manager.IsConfigured)
                return false;

            _epayScanningProcessor = _epayScanningProcessor ?? new EpayScanningProcessor(Manager);

            try
            {
                // With no product hint the processor must recognise a full card barcode on its
                // own; a non-null result pairs the matched product with its PAN.
                var result = _epayScanningProcessor.HandleScan(barcode, null);

                if (result != null)
                {
                    HandlEtuProduct(result.Item1, result.Item2);
                    return true;
                }
            }
            catch (Exception ex)
            {
                _messageBox.ShowMessage("Error", ex.Message);
                return true; // Consume the barcode
            }

            // Otherwise the barcode is looked up as an epay product barcode itself.
            var epayProducts = Manager.GetByBarcode(barcode).ToList();

            if (epayProducts.Count == 0)
                return false;

            if (epayProducts.Count > 1)
            {
                _messageBox.ShowMessage("Error", "Don't know how to handle multiple products on scan.");
            }

            // Only the first match decides the flow. A PIN product is added directly or after an
            // amount prompt, while an ETU product still needs its card number, so the user is
            // asked to scan or type it.
            if (epayProducts[0].ProductTypeCode == EpayProductType.PIN)
            {
                HandleAddPinProduct(epayProducts[0]);
            }
            else if (epayProducts[0].ProductTypeCode == EpayProductType.ETU)
            {
                HandleScannedEtu(epayProducts[0]);
            }
            else
            {
                _messageBox.ShowMessage("Error", $"Don't know how to handle scan of {epayProducts[0].ProductTypeCode}.");
            }
            return true;
        }

        /// <summary>
        /// Accepts only a read with valid track two data; returns false when nothing matches so the
        /// read stays unclaimed.
        /// </summary>
        internal bool HandleCardRead(CardTrackData cardData)
        {
            if (!Manager.IsConfigured)
                return false;

            if (cardData == null || !cardData.IsTrackTwoValid || cardData.TrackTwo == null)
                return false;

            // Most specific match first: track one's SKU must equal the product's track-one IIN
            // and the PAN must begin with its track-two IIN.
            if(!string.IsNullOrEmpty(cardData.TrackOne?.SKU))
            {
                if(!string.IsNullOrEmpty(cardData.TrackTwo?.PAN))
                {
                    var fromIIN = Manager.EpayProducts.FirstOrDefault(p => p.ETUTrack1IIN == cardData.TrackOne.SKU && !string.IsNullOrEmpty(p.ETUTrack2IIN) && cardData.TrackTwo.PAN.StartsWith(p.ETUTrack2IIN));
                    
                    if (fromIIN != null)
                    {
                        HandlEtuProduct(fromIIN, cardData.TrackTwo.PAN);
                        return true;
                    }
                }
            }

            var etuProducts = new List<EpayProduct>();
            var pan = cardData.TrackTwo.PAN ?? string.Empty;

            // IINs are looked up as 9 or 10 leading characters, so a shorter PAN cannot match.
            if (pan.Length < 9)
                return false;

            // The longer prefix is tried first, so a 10-character IIN wins over a 9-character one.
            // For example, PAN 6012345678901234 tests 6012345678, then 601234567, and stops at the
            // first length with ETU hits. Stored IINs are trimmed before the ordinal comparison.
            for (int len = Math.Min(10, pan.Length); len >= 9; len--)
            {
                var candidate = pan.Substring(0, len);
                etuProducts = Manager.EpayProducts
                    .Where(p => p.ProductTypeCode == EpayProductType.ETU
                        && !string.IsNullOrWhiteSpace(p.ETUTrack2IIN)
                        && string.Equals(p.ETUTrack2IIN.Trim(), candidate, StringComparison.Ordinal))
                    .ToList();

                if (etuProducts.Count > 0)
                    break;
            }

            // Not found — fall back to prefix match
            if (etuProducts.Count == 0)
            {
                // This fallback accepts an IIN of any length on a product of any type. A non-ETU
                // hit is later rejected by HandlEtuProduct with an error.
                etuProducts = Manager.EpayProducts
                    .Where(p => !string.IsNullOrEmpty(p.ETUTrack2IIN) && pan.StartsWith(p.ETUTrack2IIN))
                    .ToList();
            }

            if (etuProducts.Count == 0)
                return false;

            if (etuProducts.Count == 1)
            {
                HandlEtuProduct(etuProducts[0], pan);
                return true;
            }

            // Show selection if multiple products match
            _viewService.ShowSelector("Select Product", etuProducts.Select(ep =>
            {
                return new ContextMenuItem(ep.ProductTitle, () =>
                {
                    HandlEtuProduct(ep, pan);
                });
            }), true);

            return true;
        }

        /// <summary>
        /// Passes the expected product to the processor with the typed or scanned number. A result
        /// for a different product code is refused with a warning, so a card cannot be sold under
        /// another product. Failures only show a message and the prompt is not reopened.
        /// </summary>
        private void HandleScannedEtu(EpayProduct epayProduct)
        {
            _viewService.ShowTextEntry(new TextEntryFlags
            {
                CanCancel = true,
                CancelButtonText = "Remove",
                Title = "Scan or Enter Card Number",
                Keyboard = TextBoxKeyboard.Unspecific,
                AllowBlank = false,
            }, barcode =>
            {
                try
                {
                    var result = _epayScanningProcessor.HandleScan(barcode, epayProduct);
                    if (result != null)
                    {
                        if (epayProduct.ProductCode !=  result.Item1.ProductCode)
                        {
                            _messageBox.ShowMessage("Warning", "The scanned card does not match the product code. Please check the card and try again.");
                            return;
                        }

                        HandlEtuProduct(result.Item1, result.Item2);
                        return;
                    }

                    _messageBox.ShowMessage("Error", "Invalid card number or barcode. Please check the card and try again.");
                }
                catch (Exception ex)
                {
                    _messageBox.ShowMessage("Error", ex.Message);
                }
            });
        }

        /// <summary>
        /// Both checks guard the card paths, which can deliver a non-ETU product or an empty PAN. A
        /// zero Value marks an open-amount product, so the amount is asked for first; otherwise the
        /// fixed Value is the price.
        /// </summary>
        private void HandlEtuProduct(EpayProduct epayProduct, string pan)
        {
            if (epayProduct.ProductTypeCode != EpayProductType.ETU)
            {
                _messageBox.ShowMessage("Error", "Trying to scan a non ETU product");
                return;
            }

            if (string.IsNullOrEmpty(pan))
            {
                _messageBox.ShowMessage("Error", "No PAN found in barcode.");
                return;
            }

            if(epayProduct.Value == 0)
            {
                ShowEnterAmount(epayProduct, amount =>
                {
                    AddEtuItemToSale(epayProduct, amount, pan);
                });
                return;
            }

            AddEtuItemToSale(epayProduct, epayProduct.Value, pan);
        }


        /// <summary>
        /// ProductId is always the manager's one generic epay product; what was actually sold is
        /// kept in the notes parts, here including the PAN, and Price carries the chosen amount.
        /// </summary>
        private void AddEtuItemToSale(EpayProduct epayProduct, decimal amount, string pan)
        {
            SaleItem item = new SaleItem
                {
                    Price = amount,
                    ProductId = Manager.EpayProduct.Id,
                    Quantity = 1
                };

            var notesParts = new EpayItemNotesParts
            {
                ProductName = epayProduct.ProductTitle,
                ProductIdentifier = epayProduct.GetUniqueIdentifier(),
                PAN = pan
            };

            item.SetNotesParts(notesParts);
            _saleManager.AddSaleItem(item, false);

            HandleBarcodePrint(epayProduct);
        }

        /// <summary>
        /// Resolves a sale-screen button product to epay products. If the button's Code is some
        /// epay product's barcode, every product in that product's group is offered; otherwise the
        /// Code itself is taken as a group code. For example, a button coded G1 that is no barcode
        /// lists each G1 product with a usable value. Returns false if the product is not an epay
        /// button and throws NotSupportedException when nothing resolves.
        /// </summary>
        internal bool HandleAddProductToSale(Product product)
        {
            if (!Manager.IsConfigured)
                return false;

            var epayProduct = Manager.Products.FirstOrDefault(epp => epp.Id == product.Id);

            if (epayProduct == null)
                return false;

            EpayProduct realEpayProduct = Manager.EpayProducts.FirstOrDefault(ep => ep.BarCode == epayProduct.Code);

            List<EpayProduct> epayProducts = realEpayProduct == null
                ? Manager.EpayProducts.Where(epp => epp.ProductGroupCode == epayProduct.Code && HasValueOrPromptableValue(epp)).ToList()
                : Manager.EpayProducts.Where(epp => epp.ProductGroupCode == realEpayProduct.ProductGroupCode && HasValueOrPromptableValue(epp)).ToList();

            // As a last resort, products are matched on the button's own Code by exact barcode,
            // without the value filter.
            if (epayProducts.Count == 0 && !string.IsNullOrEmpty(product.Code))
            {
                epayProducts = Manager.EpayProducts.Where(ep => ep.BarCode == product.Code).ToList();
            }

            // A single match goes through the PIN path whatever its type; several matches open a
            // selector titled with the button's name.
            if (epayProducts.Count() == 1)
            {
                HandleAddPinProduct(epayProducts.First());
            }
            else if(epayProducts.Count() > 0)
                ShowDefinedListAmount(epayProduct, epayProducts);
            else 
                throw new NotSupportedException("Product not found.");

            return true;
        }

        private bool HasValueOrPromptableValue(EpayProduct epp)
        {
            // Because && binds tighter than ||, a product qualifies with a non-zero Value, or with
            // Value 0 and both limits positive. For example, Value 0, Min 5 and Max 0 is excluded.
            return epp.Value != 0 || epp.MinValue > 0 && epp.MaxValue > 0;
        }

        private void HandleAddPinProduct(EpayProduct epayProduct)
        {
            if (epayProduct.Value == 0)
            {
                ShowEnterAmount(epayProduct, amount =>
                {
                    AddEpayItemToSale(epayProduct, amount);
                });
                return;
            }

            AddEpayItemToSale(epayProduct, epayProduct.Value);
        }

        public bool HandleNewSaleItem(SaleItem item)
        {
            return false;
        }

        private void ShowDefinedListAmount(Product product, List<EpayProduct> epayProducts)
        {
            // Each entry applies the same rule as HandleAddPinProduct: a zero Value prompts for an
            // amount, and any other Value is added as is.
            _viewService.ShowSelector(product.Name, epayProducts.Select(epayProduct =>
            {
                return new ContextMenuItem(epayProduct.ProductTitle, () =>
                {
                    if (epayProduct.Value == 0)
                    {
                        ShowEnterAmount(epayProduct, amount =>
                        {
                            AddEpayItemToSale(epayProduct, amount);
                        });
                        return;
                    }

                    AddEpayItemToSale(epayProduct, epayProduct.Value);
                });
            }), true);
        }

        private void ShowEnterAmount(EpayProduct epayProduct, Action<decimal> accepted)
        {
            List<string> limitsMessageParts = new List<string>();

            // A limit of 0 means no bound and is left out of the subtitle. With Min 5 and Max 0
            // only the formatted minimum shows, and with both at 0 the subtitle is empty.
            if (epayProduct.MinValue != 0)
                limitsMessageParts.Add($"Min {Finance.Format(epayProduct.MinValue)}");
            if (epayProduct.MaxValue != 0)
                limitsMessageParts.Add($"Max {Finance.Format(epayProduct.MaxValue)}");

            _viewService.ShowTextEntry(new TextEntryFlags
            {
                CanCancel = true,
                CancelButtonText = "Remove",
                Title = "Enter Amount",
                SubTitle = string.Join(", ", limitsMessageParts.ToArray()),
                Keyboard = TextBoxKeyboard.Decimal,
                AllowBlank = false,
                Prefix = Finance.CurrencySymbol,
                CurrencyInput = false,
            }, amountStr =>
            {
                decimal amount;
                // Each rejection reopens a fresh prompt with the same callback before showing the
                // error, so accepted runs only for a valid amount. Parsing follows the current
                // culture. With Min 10 and Max 100, text or 0 fails here, 5 is too low, 150 is too
                // much, and 20 is accepted.
                if (decimal.TryParse(amountStr, out amount) == false || amount <= 0)
                {
                    ShowEnterAmount(epayProduct, accepted);
                    _messageBox.ShowMessage("Error", "Please enter valid amount.");
                    return;
                }

                if (epayProduct.MinValue != 0 && amount < epayProduct.MinValue)
                {
                    ShowEnterAmount(epayProduct, accepted);
                    _messageBox.ShowMessage("Error", "Amount is too low.");
                    return;
                }

                if (epayProduct.MaxValue != 0 && amount > epayProduct.MaxValue)
                {
                    ShowEnterAmount(epayProduct, accepted);
                    _messageBox.ShowMessage("Error", "Amount is too much.");
                    return;
                }

                accepted(amount);
            });
        }

        /// <summary>
        /// Same as the ETU adder, but the notes carry no PAN.
        /// </summary>
        private void AddEpayItemToSale(EpayProduct e, decimal value)
        {
            SaleItem item = new SaleItem
                {
                    Price = value,
                    ProductId = Manager.EpayProduct.Id,
                    Quantity = 1
                };

            var notesParts = new EpayItemNotesParts
            {
                ProductName = e.ProductTitle,
                ProductIdentifier = e.GetUniqueIdentifier()
            };

            item.SetNotesParts(notesParts);
            _saleManager.AddSaleItem(item, false);

            HandleBarcodePrint(e);
        }

        private void HandleBarcodePrint(EpayProduct e)
        {
            // Prints only when the setting is on and the product has a barcode.
            if (_systemSettings.Values.PrintEpayProductBarcode && !string.IsNullOrEmpty(e.BarCode))
            {
                _printerManager
                    .GetPrinterOrNone(TargetPrinter.Receipt)
                    .PrintBarcode(TargetPrinter.Receipt, e.BarCode, true);
            }
        }

        internal IEnumerable<Product> GetSaleScreenProductButtons()
        {
            return Manager.GetSaleScreenProductButtons();
        }

        internal IEnumerable<ProductCategory> GetSaleScreenProductButtonCategories()
        {
            return Manager.GetSaleScreenProductButtonCategories();
        }

        internal void ViewLoaded()
        {
            Manager.Start();
            // Each call adds another handler. Unless every load is matched by ViewUnloaded,
            // ProductsChanged fires once per extra subscription.
            Manager.ProductsChanged += _epayManager_ProductsChanged;
        }

        internal void ViewUnloaded()
        {
            Manager.Stop();
            Manager.ProductsChanged -= _epayManager_ProductsChanged;
        }

        public event Action ProductsChanged;
        private void _epayManager_ProductsChanged()
        {
            // Relays the manager's change to this controller's own listeners; the null-conditional
            // call skips it when none are subscribed.
            ProductsChanged?.Invoke();
        }

        internal async Task ReprintMerchantAsync()
        {
            // Any failure, in the request or in printing, is shown in a message box instead of
            // reaching the caller.
            try
            {
                var response = await this.Manager.ReprintAsync();
                EpayManager.PrintEpayMerchantReceipt(_printerManager, response, true);
            }
            catch(Exception ex)
            {
                await _messageBox.ShowMessage("Failed To Reprint", ex.Message);
            }
        }
    }
}
