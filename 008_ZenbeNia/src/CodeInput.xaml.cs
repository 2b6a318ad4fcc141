/*
 * Turns text typed into a code box, or keystrokes captured from a barcode scanner and a card
 * reader through a keyboard hook, into product events. While the user types, a 50 ms debounce
 * timer searches the product cache and raises ProductSearchResult with up to eight matches. Enter,
 * or a scanner line terminator, runs HandleCodeInput. It lets CodeEnter handlers cancel, then
 * tries price-embedding barcodes, then exact codes among items, combos and gift vouchers. It then
 * raises ProductAdded or shows a not-found message for three seconds. A callback set by
 * InterceptBarcodeCard takes over both scanned codes and card swipes until it is cleared.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Interop;
using System.Windows.Threading;

namespace ZenbeNia
{
	public partial class CodeInput : UserControl
	{
    public CodeInput()
    {
      this.InitializeComponent();
      this.Unloaded += new RoutedEventHandler(CodeInput_Unloaded);
      codeInput.EnterPressed += new EventHandler(codeInput_EnterPressed);
      codeInput.TextChanged += new TextChangedEventHandler(codeInput_TextChanged);
      NotFoundMessage.Visibility = System.Windows.Visibility.Collapsed;
      
      // Hides the not-found message three seconds after it is shown; typing hides it sooner.
      _closErrorTimer = new DispatcherTimer(DispatcherPriority.Normal, this.Dispatcher);
      _closErrorTimer.Interval = new TimeSpan(0, 0, 3);
      _closErrorTimer.Tick += new EventHandler(_closErrorTimer_Tick);

      // Debounce timer: each text change restarts it, so the search runs once the input has been
      // still for 50 ms.
      _searchTimer = new DispatcherTimer(DispatcherPriority.Normal, this.Dispatcher);
      _searchTimer.Interval = new TimeSpan(0, 0, 0, 0, 50);
      _searchTimer.Tick += new EventHandler(_searchTimer_Tick);

      // By default, deprecated products, co-reduction sources and products that are unavailable
      // right now are left out of searches and refused on entry.
      IgnoreDeprecated = true;

      CodeSearchResultItem.Clicked += new MouseButtonEventHandler(CodeSearchResultItem_Clicked);
    }
  
		public string AccessKey { get; set; }
		public string UserID { get; set; }
		public Products ProductCache { get; set; }
    public bool IgnoreDeprecated { get; set; }
    public bool AdminMode { get; set; }

    public event EventHandler EmptyEnterPressed;

    /// <summary>
    /// Passed to CodeEnter handlers; a handler that sets Cancel stops HandleCodeInput before any
    /// product lookup.
    /// </summary>
    public class CodeEnterResult
    {
      public CodeEnterResult(string code)
      {
        Code = code;
      }
      public bool Cancel { get; set; }
      public string Code { get; private set; }
    }
    public event CardReaderScannedHandler CardReaderScanned;
    public delegate void CodeEnterHandler(CodeEnterResult result);
    public event CodeEnterHandler CodeEnter;

    public event ProductSearchResultHandler ProductSearchResult;
    public event ProductAddedHandler ProductAdded;
    public event EventHandler EnterPresed;
    /// <summary>
    /// Raised with the entered code when no product matched, or when there is no product cache.
    /// </summary>
    public event Action<CodeInput, string> CodeNotFound;

    void CodeInput_Unloaded(object sender, RoutedEventArgs e)
    {
      // Removes the result-item click subscription added at the end of the constructor.
      CodeSearchResultItem.Clicked -= new MouseButtonEventHandler(CodeSearchResultItem_Clicked);
    }

    void CodeSearchResultItem_Clicked(object sender, MouseButtonEventArgs e)
    {
      codeInput.Text = string.Empty;
    }

    /// <summary>
    /// Runs once per debounce period; the timer stops itself at the end, so it fires again only
    /// after another text change.
    /// </summary>
    void _searchTimer_Tick(object sender, EventArgs e)
    {
      if (!string.IsNullOrEmpty(codeInput.Text) && ProductCache != null)
      {
        List<Product> results = new List<Product>();

        foreach (Product p in ProductCache.Items)
        {
          // The count is checked before adding, so at most eight results are collected across all
          // three lists, and later lists are skipped once that is reached.
          if (results.Count > 7)
            break;

          // With IgnoreDeprecated false every item is considered; otherwise deprecated items,
          // co-reduction sources and items whose category is not available now are skipped. A null
          // category counts as available.
          if (IgnoreDeprecated == false || (!p.Deprecated))
          {
            if (IgnoreDeprecated == false || (!p.CoReductionSource))
            {
              if (IgnoreDeprecated == false || p.Category == null || p.Category.IsAvailable)
              {
                if (p.ContainsSearchTerm(codeInput.Text))
                  results.Add(p);
              }
            }
          }
			}

			// Combos and gift vouchers are filtered only on Deprecated.
			foreach (Product p in ProductCache.Combos)
			{
				if (results.Count > 7)
					break;

				if (IgnoreDeprecated == false || (!p.Deprecated))
				{
					if (p.ContainsSearchTerm(codeInput.Text))
						results.Add(p);
				}
			}

            // Gift vouchers are searched only when the business profile enables them.
            if (BusinessProfile.GiftVouchers)
            {
                foreach (Product p in ProductCache.GiftVouchers)
                {
                    if (results.Count > 7)
                        break;

                    if (IgnoreDeprecated == false || (!p.Deprecated))
                    {
                        if (p.ContainsSearchTerm(codeInput.Text))
                            results.Add(p);
                    }
                }
            }

			// Sorting happens after the cap, so the eight kept are the first found in list order,
			// not the first in sort order.
			results.Sort(new ProductComparer());

			OnSearchResultsAvailable(this, results);
      }
      else
      {
        // Null, not an empty list, tells subscribers that the text is empty or there is no cache.
        OnSearchResultsAvailable(this, null);
      }

      _searchTimer.Stop();
    }

    void OnSearchResultsAvailable(object sender, List<Product> results)
    {
      // Re-posts itself to the control's dispatcher when called from another thread, so
      // subscribers always run on the UI thread.
      if (!Dispatcher.CheckAccess())
      {
        Dispatcher.BeginInvoke(new ProductSearchResultHandler(OnSearchResultsAvailable), new object[] { this, results });
        return;
      }

      if (ProductSearchResult != null)
        ProductSearchResult(this, results);
    }

    DispatcherTimer _searchTimer;
    /// <summary>
    /// Every text change hides a pending not-found message and restarts the search timer.
    /// </summary>
    void codeInput_TextChanged(object sender, TextChangedEventArgs e)
    {
      NotFoundMessage.Visibility = Visibility.Collapsed;
      _closErrorTimer.Stop();
      _searchTimer.Stop();
      _searchTimer.Start();
    }

    DispatcherTimer _closErrorTimer;
    void _closErrorTimer_Tick(object sender, EventArgs e)
    {
      NotFoundMessage.Visibility = Visibility.Collapsed;
      _closErrorTimer.Stop();
    }

    /// <summary>
    /// An empty Enter is reported separately and skips lookup; otherwise EnterPresed is raised
    /// after HandleCodeInput returns, whatever its outcome.
    /// </summary>
    void codeInput_EnterPressed(object sender, EventArgs e)
    {
      if (string.IsNullOrEmpty(codeInput.Text))
      {
        OnEmptyEnterPressed();
        return;
      }

      NotFoundMessage.Visibility = Visibility.Collapsed;
      HandleCodeInput(codeInput.Text);

			if (EnterPresed != null)
				EnterPresed(this, new EventArgs());
    }

    void OnEmptyEnterPressed()
    {
      if (EmptyEnterPressed != null)
        EmptyEnterPressed(this, new EventArgs());
    }

    public void Focus()
    {
      codeInput.Focus();
    }

    /// <summary>
    /// Leading digit that marks a barcode carrying an embedded price.
    /// </summary>
    const string EmbeddedPriceChecksum = "2";

    /// <summary>
    /// Shared by typed Enter and scanner lines. The order is: interceptor, CodeEnter handlers,
    /// embedded-price barcode, then exact code among items, combos and gift vouchers, then not
    /// found. A match clears the box; a product refused with a message returns without clearing it
    /// and without the not-found path.
    /// </summary>
    void HandleCodeInput(string code)
    {
      if (string.IsNullOrEmpty(code))
        return;

      // While intercepting, the code goes to the callback, trimmed like card data, and neither
      // CodeEnter nor any product lookup happens.
      if(_stringAvailable != null)
      {
        _stringAvailable(CardReader.TrimRawData(code));
        return;
      }

      CodeEnterResult result = new CodeEnterResult(code) { Cancel = false };

      if (CodeEnter != null)
        CodeEnter(result);

      if (result.Cancel)
        return;

      if (ProductCache != null)
      {
        // A code starting "0" then "2" does not start with "2", hence the second test.
        if ((code.StartsWith(EmbeddedPriceChecksum) || code.StartsWith("02")))
        {
          // Shorter codes fall through to the plain code lookup.
          if (code.Length >= 12)
          {
            string input = string.Copy(code);

            // Drops the leading zero so that a 13-digit "02..." code has the same layout as a
            // 12-digit "2..." code; a 12-digit "02..." code keeps its zero.
            if (input.StartsWith("02") && code.Length > 12)
              input = input.Substring(1);

            // After the prefix digit come a five-digit article, one digit, a four-digit price in
            // cents and one final digit. For example, "212345012505" gives article "12345" and
            // price "1250".
            string article = input.Substring(1, 5);
            string checkDigit = input.Substring(6, 1);
            string price = input.Substring(7, 4);
            string newCheckDigit = input.Substring(11, 1);
            decimal amount = 0;

            // A price that does not parse skips the embedded path, and the code is then looked up
            // as a plain code.
            if(decimal.TryParse(price, out amount))
            {
              // Converts cents to currency units: "1250" becomes 12.50.
              amount /= 100;

              foreach (Product p in ProductCache.Items)
              {
                // Only products flagged as embedding prices match on the article part; if none
                // matches, the full code is looked up below.
                if (p.BarcodeEmbedsPrices && p.HasCode(article))
                {
                  // These two refusals apply whatever IgnoreDeprecated is set to.
                  if (p.Deprecated)
                  {
                    MessageBox2.Show(p.Code + " (" + p.Name + ") has been discontinued.");
                    return;
                  }

                  if(p.CoReductionSource)
                  {
                    MessageBox2.Show(p.Code + " (" + p.Name + ") is a co-reduction source and cannot be sold.");
                    return;
                  }

                  // With a unit price, the embedded amount becomes a quantity rounded to three
                  // decimals: 12.50 at a price of 5.00 adds 2.5 units at 5.00. Without a unit
                  // price, one unit is added at the embedded amount.
                  if(p.Price > 0)
                  {
                    if (ProductAdded != null)
                    {
                      ProductAdded(this, p, Math.Round(amount / p.Price, 3), p.Price);
                    }
                  }
                  else
                  {
                    if (ProductAdded != null)
                    {
                      ProductAdded(this, p, 1, amount);
                    }
                  }

                  codeInput.Text = string.Empty;

                  return;
                }
              }
            }
          }
        }

        // The first item whose code matches wins; items are checked before combos and gift
        // vouchers.
        foreach (Product p in ProductCache.Items)
        {
          if (p.HasCode(code))
          {
            // Each refusal shows a message and returns, leaving the text in the box and raising no
            // not-found event.
            if (IgnoreDeprecated && p.Deprecated)
            {
              MessageBox2.Show(p.Code + " (" + p.Name + ") has been discontinued.");
              return;
            }

            if(IgnoreDeprecated && p.CoReductionSource)
            {
              MessageBox2.Show(p.Code + " (" + p.Name + ") is a co-reduction source and cannot be sold.");
              return;
            }

            // The message describes the time window using whichever of the start and finish times
            // the category uses.
            if (IgnoreDeprecated && p.Category != null && !p.Category.IsAvailable)
            {
              string descr = "";

              if (p.Category.UsesFinishTime && p.Category.UsesStartTime)
                descr = string.Format("It is available for sale between {0} and {1}.", p.Category.AvailabilityStartTime, p.Category.AvailabilityFinishTime);
              else if (p.Category.UsesFinishTime)
                descr = string.Format("It is available for sale before {0}.", p.Category.AvailabilityFinishTime);
              else
                descr = string.Format("It is available for sale after {0}.", p.Category.AvailabilityStartTime);

              MessageBox2.Show(p.Name + " Cannot Be Sold Right Now", p.Code + " (" + p.Name + ") is not available at this time.\r\n\r\n" + descr, MessageBoxButton.OK, MessageBox2.Location.Middle, "Ok", "Cancel", "Yes", "No", MessageBox2.MessageBoxColor.Red);
              return;
            }

            if (ProductAdded != null)
            {
              ProductAdded(this, p, 1, p.Price);
            }

            codeInput.Text = string.Empty;

            return;
          }
        }

		// Combos and gift vouchers are added without the deprecated or availability checks.
		foreach (Product p in ProductCache.Combos)
		{
			if (p.HasCode(code))
			{
				if (ProductAdded != null)
				{
					ProductAdded(this, p, 1, p.Price);
				}

				codeInput.Text = string.Empty;

				return;
			}
		}

        if (BusinessProfile.GiftVouchers)
        {
            foreach (Product p in ProductCache.GiftVouchers)
            {
                if (p.HasCode(code))
                {
                    if (ProductAdded != null)
                    {
                        ProductAdded(this, p, 1, p.Price);
                    }

                    codeInput.Text = string.Empty;

                    return;
                }
            }
        }
      }

      // Reached when nothing matched or the cache is null.
      OnCodeNotFound(code);

      codeInput.Text = string.Empty;
      NotFoundMessage.Visibility = Visibility.Visible;
      _closErrorTimer.Start();
    }

    /// <summary>
    /// Empty codes are not reported.
    /// </summary>
    void OnCodeNotFound(string code)
    {
      if (CodeNotFound == null || string.IsNullOrEmpty(code))
        return;

      CodeNotFound(this, code);
    }

    Window Parent { get; set; }

    /// <summary>
    /// A second call while a hook exists does nothing and keeps the first parent.
    /// </summary>
    internal void StartHardwareHook(Window parent)
		{
      if (_hook != null)
        return;

      Parent = parent;

			KeyboardHook.GetKeyboardDevices();
			_hook = new KeyboardHook();
			// Registers the configured scanner and card-reader device IDs with the hook;
			// hook_KeyPressed then splits events by device ID.
			_hook.AddDeviceFilter(Properties.Settings.Default.BarcodeScannerDeviceID);
			_hook.AddDeviceFilter(Properties.Settings.Default.CardReaderDeviceID);
			_hook.KeyPressed += new EventHandler<KeyPressedEventArgs>(hook_KeyPressed);

			_hook.AddHook(parent);
		}

		/// <summary>
		/// Clears the parent even when no hook is active.
		/// </summary>
		internal void StopHardwareHook()
		{
			Parent = null;

			if(_hook == null)
				return;

			_hook.RemoveHook();
			_hook = null;
		}

    private KeyboardHook _hook = null;
		
    /// <summary>
    /// Scanner characters collect here until a line terminator arrives; card-reader characters use
    /// the separate buffer below, so input from the two devices stays apart.
    /// </summary>
    string hookKeysBuffer = string.Empty;
		string cardReadereKeyBuffer = string.Empty;
		void hook_KeyPressed(object sender, KeyPressedEventArgs e)
    {
      // Keys are dropped while the parent window is hidden or while a scanned code is being
      // handled, so nothing is appended mid-processing.
      if (Parent.Visibility != Visibility.Visible || _currentlyHandlingCodeInput)
        return;

      // Card-reader keys are routed by device ID first; every other key is treated as scanner
      // input.
      if (e.DeviceId == Properties.Settings.Default.CardReaderDeviceID)
      {
        HandleCardReaderKey(e);
        return;
      }

      if (e == null || string.IsNullOrEmpty(e.Text))
        return;

			// A terminator submits the buffer even when it is empty; HandleCodeInput ignores empty
			// codes.
			if (e.Text == "\r" || e.Text == "\n" || e.Text == "\r\n")
			{
				_currentlyHandlingCodeInput = true;
				HandleCodeInput(hookKeysBuffer);
				hookKeysBuffer = string.Empty;
				_currentlyHandlingCodeInput = false;
			}
			else
				hookKeysBuffer += e.Text;
		}

		/// <summary>
		/// Uses the same line buffering as the scanner, but a complete line is treated as card
		/// data.
		/// </summary>
		private void HandleCardReaderKey(KeyPressedEventArgs e)
		{
			if (e == null || string.IsNullOrEmpty(e.Text))
        return;

			if (e.Text == "\r" || e.Text == "\n" || e.Text == "\r\n")
			{
				HandleCardInput(cardReadereKeyBuffer);
				cardReadereKeyBuffer = string.Empty;
			}
			else
				cardReadereKeyBuffer += e.Text;
		}

    /// <summary>
    /// Data that is empty after trimming is dropped; otherwise the trimmed data goes to the
    /// interceptor if one is set, else to CardReaderScanned.
    /// </summary>
    void HandleCardInput(string cardData)
    {
      if (string.IsNullOrEmpty(CardReader.TrimRawData(cardData)))
        return;

      if (_stringAvailable != null)
      {
        _stringAvailable(CardReader.TrimRawData(cardData));
        return;
      }

      if (CardReaderScanned != null)
        CardReaderScanned(CardReader.TrimRawData(cardData));
    }

    /// <summary>
    /// Set only around the HandleCodeInput call for scanner lines.
    /// </summary>
    bool _currentlyHandlingCodeInput = false;

    internal void ResetCode()
		{
			codeInput.Text = string.Empty;
			NotFoundMessage.Visibility = Visibility.Collapsed;
		}

    /// <summary>
    /// Set by InterceptBarcodeCard and cleared by CancelInterceptBarcodeCard; while non-null it
    /// receives scanned codes and card swipes in place of normal handling.
    /// </summary>
    Func<string, int> _stringAvailable;
    internal void InterceptBarcodeCard(Func<string, int> stringAvailable)
    {
      _stringAvailable = stringAvailable;
    }

    internal void CancelInterceptBarcodeCard()
    {
      _stringAvailable = null;
    }
  }

	/// <summary>
	/// Orders category buttons by name with string comparison; a null button or an empty name
	/// compares as equal to anything.
	/// </summary>
	public class CategoryButtonSorter : IComparer<ProductSelectorCategoryButton>
	{
		public int Compare(ProductSelectorCategoryButton x, ProductSelectorCategoryButton y)
		{
			if (x == null || y == null || string.IsNullOrEmpty(x.CategoryName) || string.IsNullOrEmpty(y.CategoryName))
				return 0;

			return x.CategoryName.CompareTo(y.CategoryName);
		}
	}
}
