/*
 * Runs the back-office screen. A WebBrowser shows the server's web dashboard after an automatic
 * sign-in, while native tabs manage products, categories, suppliers, discounts, combos and gift
 * vouchers through the admin API. Show stores the access key and optional staff ID that the API
 * calls below reuse. Close empties the cached lists and, unless _dontLogOut is set, signs out and
 * returns to the login screen. Products are fetched on a BackgroundWorker when the products tab is
 * first opened and cached in _loadedProducts; handlers then change that cache in place after each
 * successful server call. A preview of the sales buttons lets the user resize and move buttons,
 * and the products changed there are saved when the preview closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;
// the sales screen's product button, which the preview arranges
using ProductSelectorButton = ZenbeNia.Controls.SalesScreen.ProductSelector.ProductButtonBase;
namespace ZenbeNia;

public partial class AdminScreen : UserControl
{
    /// <summary>
    /// Holds the products whose ColSpan, RowSpan or Offset were changed in the sales button
    /// preview. Each product is added once, no matter how many times it is adjusted. The whole list
    /// is sent to the server when the preview closes, and then it is emptied.
    /// </summary>
    private readonly List<Product> _modifiedColRow = new();
    private WebBrowserHostUIHandler _wbHandler;

    public AdminScreen()
    {
        InitializeComponent();
        // The navigation handlers are attached once, here in the constructor, so repeated Show
        // calls reuse them rather than stacking extra subscriptions.
        wbReports.Navigating += wbReports_Navigating;
        wbReports.LoadCompleted += wbReports_LoadCompleted;
        _wbHandler = new WebBrowserHostUIHandler(wbReports);
    }

    /// <summary>
    /// This is the root of the web dashboard, built by putting the configured employer user name in
    /// front of the host. The sign-in, reports, customers, staff and settings pages used below are
    /// all paths under it.
    /// </summary>
    private String BaseUrl => "https://" + Properties.Settings.Default.EmployerUserName + ".zenbenia.example";

    private String SalesReportsUrl => BaseUrl + "/reports/sales";

    /// <summary>
    /// Called each time the screen is opened. It must run before any product or API handler,
    /// because those handlers read the _accessKey and _staffId set here.
    /// </summary>
    public void Show(String accessKey, int? staffID)
    {
        _accessKey = accessKey;
        _staffId = staffID;

        // NewAPI
        NewApi.Auth.SetAuth(accessKey, staffID, Api.Settings.AccountID);

        // A staff session signs in with the staff ID as userid and passes the employer ID as a
        // separate parameter. An account-level session uses the employer ID as userid. The access
        // key is URL-escaped in both cases, and DisableFeatures is appended unchanged. A failure
        // here only shows a message, and the rest of the setup still runs.
        try
        {
            VisualHelpers.HideScriptErrors(wbReports, true);
            if (staffID.HasValue)
                wbReports.Navigate(BaseUrl + "/SignIn/AppSignIn?userid=" + staffID.Value + "&employer=" +
                                   Properties.Settings.Default.EmployerUserId + "&accesskey=" +
                                   Uri.EscapeDataString(accessKey) + ModernDashboard.DisableFeatures);
            else
                wbReports.Navigate(BaseUrl + "/SignIn/AppSignIn?userid=" +
                                   Properties.Settings.Default.EmployerUserId + "&accesskey=" +
                                   Uri.EscapeDataString(accessKey) + ModernDashboard.DisableFeatures);
        }
        catch
        {
            MessageBox2.Show("Error displaying reports.");
        }

        // Opens on the first tab, which holds the dashboard browser. The tables, calendar, gift
        // voucher and keyboard parts are then shown or hidden from the business profile and the
        // settings.
        settingsTabs.SelectedIndex = 0;
        tablesTabItem.Visibility = VisualHelpers.HospitalityVisibilty;

        SalesScreenPreview.Visibility = Visibility.Collapsed;
        _tiCalendar.Visibility = VisualHelpers.BoolToVisible(BusinessProfile.Calendar);
        tiGiftVouchers.Visibility = VisualHelpers.BoolToVisible(BusinessProfile.GiftVouchers);
        tkKeyboard.IsExpanded = false;
        // The on-screen keyboard panel is shown only when the HideCursor setting is on, and it
        // always starts collapsed.
        tkKeyboard.Visibility = VisualHelpers.BoolToVisible(Properties.Settings.Default.HideCursor);
        // This must follow the tablesTabItem visibility assignment above, because
        // DoRightButtonLogic reads that visibility to decide which tab gets the "right" tag.
        DoRightButtonLogic();
    }

    /// <summary>
    /// Drops the cached products and empties the product, combo, gift voucher, discount and active
    /// gift card lists, so the next Show fetches fresh data. The category and supplier lists are
    /// not cleared here.
    /// </summary>
    public void Close()
    {
        _loadedProducts = null;
        productsList.ItemsSource = null;
        lstGiftVouchers.Items.Clear();
        lvCombos.Items.Clear();
        lstDiscounts.Items.Clear();
        // Clearing this flag lets LoadGiftVouchers fetch the active gift cards again the next time
        // their tab is opened.
        _loadedGiftCards = false;
        lstActiveGiftVouchers.Items.Clear();
        // When _dontLogOut is set, the session stays open and the caller decides where to go next.
        // The sign-in redirect and the switch to the sales screen both set it before calling
        // Close.
        if (_dontLogOut) return;
        LogOut();
        MainWindow.ShowLoginScreen();
    }

    /// <summary>
    /// Stops the indeterminate progress animation that wbReports_Navigating starts for each page
    /// load.
    /// </summary>
    private void wbReports_LoadCompleted(object sender, NavigationEventArgs e)
    {
        laReports.IsIndeterminate = false;
    }

    /// <summary>
    /// Runs before every page load in wbReports. Script errors are suppressed again each time,
    /// because the page being loaded may differ from the last one.
    /// </summary>
    private void wbReports_Navigating(object sender, NavigatingCancelEventArgs e)
    {
        VisualHelpers.HideScriptErrors(wbReports, true);
        // Reaching the web sign-in page means the web session has ended. The screen closes without
        // calling the API log-out, and the login screen is shown. Because _dontLogOut is true,
        // Close returns early, so the login screen is shown only by the next call.
        if (e.Uri.AbsolutePath.EndsWith("/signin") || e.Uri.AbsolutePath.EndsWith("/signin"))
        {
            _dontLogOut = true;
            Close();
            MainWindow.ShowLoginScreen();
        }

        // A remote support link is handled natively rather than loaded. The browser is hidden
        // while support starts and shown again afterwards. The navigation is then cancelled, so
        // the progress animation is not started for that link.
        if (e.Uri.ToString().Contains("/remotesupport"))
        {
            wbReports.Visibility = Visibility.Collapsed;
            laReports.Visibility = Visibility.Hidden;
            Support.StartRemoteSupport();
            wbReports.Visibility = Visibility.Visible;
            e.Cancel = true;
        }
        else
        {
            laReports.IsIndeterminate = true;
        }
    }

    #region Private members (AdminScreen.Main.cs)

    /// <summary>
    /// The access key received in Show. Every admin, staff and product API call on this screen
    /// passes it.
    /// </summary>
    private String _accessKey;
    /// <summary>
    /// The staff ID received in Show. Null means an account-level session, which changes the
    /// sign-in URL, the log-out call used and the name handed to the sales screen.
    /// </summary>
    private int? _staffId;
    /// <summary>
    /// When true, Close skips signing out and showing the login screen. Handlers that navigate
    /// elsewhere set it before calling Close, and the log-out button clears it.
    /// </summary>
    private bool _dontLogOut;
    /// <summary>
    /// Set by bt_RunWorkerCompleted after a successful load and cleared again at the end of that
    /// same method. LoadProdutsAndCategories checks it alongside _loadedProducts.
    /// </summary>
    private bool _loadedProductsAndCategories;
    /// <summary>
    /// True while the BackgroundWorker fetch is running, so a second tab switch cannot start a
    /// parallel load.
    /// </summary>
    private Boolean _loadingProductsAndCategories;

    private bool _loadingProfile;

    /// <summary>
    /// Set after ProductViewComboBox writes a preset search. The next change to the search text
    /// resets the combo box to its first entry, and the combo box handler then clears this flag
    /// instead of applying a preset.
    /// </summary>
    private Boolean _resetProductView;

    /// <summary>
    /// Cached product data for all tabs. It is null until the first load completes, and set back to
    /// null by Close and by a bulk edit that had failures.
    /// </summary>
    private Products _loadedProducts;

    /// <summary>
    /// Lazy accessor. When nothing is cached, it fetches the products synchronously on the calling
    /// thread and keeps the result. A handler that touches LoadedProducts before the background
    /// load finishes therefore does its own fetch, and any exception from GetProducts reaches that
    /// handler.
    /// </summary>
    private Products LoadedProducts => _loadedProducts ?? (_loadedProducts = AdminApiFunctions.GetProducts(_accessKey, _staffId));

    /// <summary>
    /// Gives the "right" tag to the tables tab when it is visible, and to the staff tab otherwise,
    /// clearing the tag on the other one.
    /// </summary>
    private void DoRightButtonLogic()
    {
        if (tablesTabItem.Visibility == Visibility.Visible)
        {
            tablesTabItem.Tag = "right";
            StaffTabItem.Tag = "";
        }
        else
        {
            tablesTabItem.Tag = "";
            StaffTabItem.Tag = "right";
        }

        // When the on-screen keyboard is in use (HideCursor on), the KeyboardMargin resource
        // reserves 231 units at the bottom. Otherwise the margin is zero.
        if (Properties.Settings.Default.HideCursor)
            Resources["KeyboardMargin"] = new Thickness(0, 0, 0, 231);
        else
            Resources["KeyboardMargin"] = new Thickness(0);
    }

    #endregion Private members (AdminScreen.Main.cs)

    #region Private members (AdminScreen.TabHolder.cs)

    /// <summary>
    /// SelectionChanged is a routed event that bubbles up from nested selectors such as lists and
    /// inner tab controls, so only events raised by settingsTabs itself are handled here. Leaving
    /// any tab cancels open product or category edit dialogs.
    /// </summary>
    private void settingsTabs_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (e.Source != settingsTabs) return;
        if (e.RemovedItems.Count > 0) CancelAllDialogs();

        // Returns while tkKeyboard is still null, which is the case before InitializeComponent has
        // finished assigning the named elements.
        if (tkKeyboard == null) return;
        try
        {
            // Index 2 is the products tab. The background load starts here and does nothing if
            // products are already cached. The inner tab logic then runs with these same event
            // args, which it accepts because their Source is settingsTabs.
            if (settingsTabs.SelectedIndex == 2)
            {
                LoadProdutsAndCategories();
                ProductsTabControl_SelectionChanged(sender, e);
            }
        }
        catch (ApiException a)
        {
            ExceptionHandler.Handle(a);
        }
        catch (Exception ex)
        {
            ExceptionHandler.Handle("Settings tab error", ex);
        }
    }

    /// <summary>
    /// Only dialogs that are currently visible are cancelled, so switching tabs never calls Cancel
    /// on a closed dialog.
    /// </summary>
    private void CancelAllDialogs()
    {
        if (ProductEditDialog.Visibility == Visibility.Visible) ProductEditDialog.Cancel();
        if (ProductCategoryEditDialog.Visibility == Visibility.Visible) ProductCategoryEditDialog.Cancel();
    }

    #endregion

    #region Private members (AdminScreen.ProductsTab.cs)

    /// <summary>
    /// Maps true to Visible and false to Collapsed, so a hidden element also gives up its layout
    /// space.
    /// </summary>
    private System.Windows.Visibility _boolToVisible(bool val)
    {
        return val ? Visibility.Visible : Visibility.Collapsed;
    }

    /// <summary>
    /// Returns at once when a load is running or products are already cached, so reopening the
    /// products tab does not fetch again. Setting _loadedProducts to null is what allows a reload.
    /// Otherwise the products panel is swapped for a loading animation until bt_RunWorkerCompleted
    /// runs.
    /// </summary>
    private void LoadProdutsAndCategories()
    {
        if (_loadingProductsAndCategories || _loadedProductsAndCategories || _loadedProducts != null) return;

        _loadingProductsAndCategories = true;

        ProductsContainer.Visibility = Visibility.Collapsed;
        ProductsLoadingContainer.Visibility = Visibility.Visible;
        LoadingProductsAnimation.Play();

        // A new worker is created for each load. DoWork runs off the UI thread, and
        // RunWorkerCompleted is raised back on the UI thread, where the lists can safely be
        // filled.
        var bt = new BackgroundWorker();
        bt.DoWork += bt_DoWork;
        bt.RunWorkerCompleted += bt_RunWorkerCompleted;
        bt.RunWorkerAsync();
    }

    private void bt_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        // Only a Products result fills the lists. When the fetch failed, Result is null and the
        // screen just leaves the loading state with the lists unchanged. Category product counts
        // are recalculated before the category list is bound.
        if (e.Result is Products products)
        {
            _loadedProducts = products;
            _loadedProductsAndCategories = true;
            _loadedProducts.UpdateCategoryProductCount();
            LoadProductCategories();
            LoadProducts();

            LoadSuppliers();
            LoadDiscounts();
        }

        // The loading UI is restored and both flags are cleared whether or not the fetch
        // succeeded. With _loadedProducts now set, the guard in LoadProdutsAndCategories still
        // blocks a second load.
        ProductsContainer.Visibility = Visibility.Visible;
        ProductsLoadingContainer.Visibility = Visibility.Collapsed;
        LoadingProductsAnimation.Stop();
        ProductSearch.Focus();

        _loadingProductsAndCategories = false;
        _loadedProductsAndCategories = false;
    }

    private void LoadSuppliers()
    {
        SupplierList.Items.Clear();
        foreach (var supplier in LoadedProducts.Suppliers)
            SupplierList.Items.Add(supplier);
        SupplierList.SelectedIndex = 0;
    }

    private void LoadDiscounts()
    {
        lstDiscounts.Items.Clear();
        foreach (var discount in LoadedProducts.Discounts)
            lstDiscounts.Items.Add(discount);
        lstDiscounts.SelectedIndex = 0;
    }

    /// <summary>
    /// Any exception is swallowed, leaving e.Result null. bt_RunWorkerCompleted treats that as a
    /// failed load and shows no message.
    /// </summary>
    private void bt_DoWork(object sender, DoWorkEventArgs e)
    {
        try
        {
            e.Result = AdminApiFunctions.GetProducts(_accessKey, _staffId);
        }
        catch
        {
        }
    }

    /// <summary>
    /// ItemsSource is cleared first so the list rebuilds even when Categories is the same
    /// collection instance as before. The first category is selected when there is at least one.
    /// </summary>
    private void LoadProductCategories()
    {
        try
        {
            categoryList.ItemsSource = null;
            categoryList.ItemsSource = LoadedProducts.Categories;
            if (categoryList.Items.Count > 0) categoryList.SelectedIndex = 0;
        }
        catch (ApiException a)
        {
            ExceptionHandler.Handle(a);
        }
        catch (Exception ex)
        {
            ExceptionHandler.Handle("Load categories error", ex);
        }
    }

    /// <summary>
    /// Fills the products tab from the cache. The main list is bound to Items, combos and gift
    /// vouchers are copied into their lists one by one, and the first entry of each list is
    /// selected.
    /// </summary>
    private void LoadProducts()
    {
        productsList.Items.Clear();
        lvCombos.Items.Clear();
        lstGiftVouchers.Items.Clear();
        productsList.ItemsSource = LoadedProducts.Items;
        foreach (var product in LoadedProducts.Combos)
            lvCombos.Items.Add(product);
        foreach (var product in LoadedProducts.GiftVouchers)
            lstGiftVouchers.Items.Add(product);
        lvCombos.SelectedIndex = 0;
        productsList.SelectedIndex = 0;
        lstGiftVouchers.SelectedIndex = 0;
    }

    private void AddProduct_Click(object sender, RoutedEventArgs e)
    {
        // The dialog receives all items, categories and suppliers for its pickers, and returns
        // null when cancelled. After Add succeeds, the product is appended to the cache, selected
        // and scrolled into view, and then its picture is uploaded if one was chosen.
        var newProduct = ProductEditDialog.ShowAddDialog(String.Empty, LoadedProducts.AllItems, LoadedProducts.Categories, LoadedProducts.Suppliers, false);
        if (newProduct != null)
        {
            try
            {
                ShowMessage("Adding product...");
                newProduct.Add(_accessKey, _staffId);

                // The list is detached and reattached so it rebuilds from the updated Items
                // collection and shows the new product.
                productsList.ItemsSource = null;
                LoadedProducts.Items.Add(newProduct);
                productsList.ItemsSource = LoadedProducts.Items;
                productsList.SelectedItem = newProduct;
                productsList.ScrollIntoView(newProduct);

                // Processes pending UI work so the new selection is drawn before the picture
                // upload starts.
                VisualHelpers.DoEvents(Dispatcher);

                if (ProductEditDialog.NewPicture)
                {
                    ShowMessage("Uploading product picture...");
                    // The upload is keyed by newProduct.ID, so it runs only after Add has
                    // returned.
                    AdminApiFunctions.UploadProductPicture(_accessKey, Properties.Settings.Default.EmployerUserId,
                        newProduct.ID, ProductEditDialog.NewPicturePath);
                }

                UpdateProductCache();
            }
            catch (ApiException aex)
            {
                ExceptionHandler.Handle("Error adding new product", aex);
            }
            catch (Exception a)
            {
                ExceptionHandler.Handle("Error adding new product", a);
            }

            // ShowAgain reopens the add dialog by calling this handler recursively, even when the
            // add failed. Each nested call ends by closing the message and focusing the search
            // box, and this call repeats those steps when it resumes.
            if (ProductEditDialog.ShowAgain)
            {
                CloseMessage();
                AddProduct_Click(sender, e);
            }
        }

        CloseMessage();
        ProductSearch.Focus();
        // ArrangeProduct opens the sales button preview straight after the add, so the new button
        // can be placed.
        if (ProductEditDialog.ArrangeProduct) ProductsPreviewButton_Click(sender, e);
    }

    /// <summary>
    /// Raised by UpdateProductCache after a product, category, supplier, discount, combo or gift
    /// voucher change.
    /// </summary>
    private bool _updateProductCacheOnClose;

    /// <summary>
    /// Records that product-related data was changed on the server. Most add, edit and delete
    /// handlers below call it after their server call.
    /// </summary>
    private void UpdateProductCache()
    {
        _updateProductCacheOnClose = true;
    }

    /// <summary>
    /// The selection is copied into a list. A single product goes to the full editor, which also
    /// handles its picture; several products go to the bulk editor; an empty selection does
    /// nothing.
    /// </summary>
    private void EditProductButton_Click(object sender, RoutedEventArgs e)
    {
        var products = new List<Product>();
        foreach (Product item in productsList.SelectedItems) products.Add(item);
        if (products.Count == 0) return;
        if (products.Count == 1)
            EditSingleProduct(products[0]);
        else
            EditMultiProduct(products);
    }

    private void EditSingleProduct(Product product)
    {
        // When the dialog returns true, the product is sent with Update, and then its picture is
        // uploaded or removed as chosen in the dialog. Each step shows its own status message.
        if (ProductEditDialog.ShowEditDialog(product, LoadedProducts.AllItems, LoadedProducts.Categories, LoadedProducts.Suppliers))
        {
            ShowMessage("Updating product...");
            try
            {
                product.Update(_accessKey, _staffId);
                if (ProductEditDialog.NewPicture)
                {
                    ShowMessage("Uploading product picture...");
                    AdminApiFunctions.UploadProductPicture(_accessKey, Properties.Settings.Default.EmployerUserId,
                        product.ID, ProductEditDialog.NewPicturePath);
                }

                if (ProductEditDialog.DeletePicture)
                {
                    ShowMessage("Deleting product picture...");
                    AdminApiFunctions.RemoveProductPicture(_accessKey, Properties.Settings.Default.EmployerUserId,
                        product.ID);
                }
            }
            catch (ApiException aex)
            {
                ExceptionHandler.Handle("Error editing product", aex);
            }
            catch (Exception a)
            {
                ExceptionHandler.Handle("Error editing product", a);
            }
        }

        // Runs whether or not the dialog saved. It reapplies the current search so the edited
        // product is filtered on its new values, marks the cache as changed, and opens the preview
        // if ArrangeProduct is set. The preview handler ignores its arguments, so nulls are
        // passed.
        CloseMessage();
        ProductSearch.Focus();
        ProductSearch_SearchTextChanged(ProductSearch, new EventArgs());
        UpdateProductCache();
        if (ProductEditDialog.ArrangeProduct) ProductsPreviewButton_Click(null, null);
    }

    private void EditMultiProduct(List<Product> editProducts)
    {
        // The bulk dialog edits all selected products at once. They are then saved one by one, and
        // a failure is reported without stopping the loop.
        if (ProductEditDialog.ShowEditDialog(editProducts, LoadedProducts.Categories, LoadedProducts.AllItems, LoadedProducts.Suppliers))
        {
            var count = 0;
            var failed = false;
            foreach (var product in editProducts)
            {
                // The counter shown is one-based. For 3 products the message reads 1/3, 2/3, 3/3.
                // Failed updates are reported, and the products are reloaded after the loop.
                ShowMessage(String.Format("Updating... {0}/{1}", count + 1, editProducts.Count));
                try
                {
                    product.Update(_accessKey, _staffId);
                }
                catch (Exception a)
                {
                    failed = true;
                    ExceptionHandler.Handle("Error editing product", a);
                }

                count++;
            }

            // If any update failed, the cache is dropped and reloaded from the server, so the
            // lists are rebuilt from a fresh fetch.
            UpdateProductCache();
            if (failed)
            {
                _loadedProducts = null;
                LoadProdutsAndCategories();
            }
        }

        CloseMessage();
    }

    /// <summary>
    /// Clears _dontLogOut so Close goes on to sign out and show the login screen. Any exception
    /// from Close is swallowed.
    /// </summary>
    private void LogOutButton_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            _dontLogOut = false;
            Close();
        }
        catch
        {
        }
    }

    /// <summary>
    /// A staff session logs out through the staff API and finishes its local active session record.
    /// An account-level session uses the admin log-out. NewApi.Auth is cleared only when the
    /// log-out call succeeded. Errors are ignored, and the status message is closed in every case.
    /// </summary>
    private void LogOut()
    {
        ShowMessage("Signing out...");
        try
        {
            if (_staffId.HasValue)
            {
                StaffApiFunctions.LogOut(_accessKey, _staffId.Value, false);
                Helpers.ActiveSessions.Finish(_staffId.Value);
            }
            else
            {
                AdminApiFunctions.LogOut(_accessKey);
            }

            NewApi.Auth.Clear();
        }
        catch (ApiException)
        {
        }
        catch (Exception)
        {
            // ignored
        }

        CloseMessage();
    }

    /// <summary>
    /// The dialog is shown with the labels "Keep Category" and "Delete", and a Yes result leaves
    /// the category in place. After the server delete, the category is removed from the cache and
    /// from any product that used it.
    /// </summary>
    private void DeleteProductCategoryButton_Click(object sender, RoutedEventArgs e)
    {
        var selectedCategory = categoryList.SelectedItem as ProductCategory;
        if (selectedCategory == null) return;
        if (MessageBox2.Show("Delete " + selectedCategory.Name, string.Format("Are you sure you want to delete the '{0}' category?", selectedCategory.Name),
                MessageBoxButton.YesNo, MessageBox2.Location.Middle, "Ok", "Cancel", "Keep Category", "Delete",
                MessageBox2.MessageBoxColor.Red) == MessageBoxResult.Yes)
            return;
        try
        {
            AdminApiFunctions.DeleteCategory(_accessKey, _staffId, selectedCategory);
            OnRemoveProductCategory(selectedCategory);
            UpdateProductCache();
        }
        catch (ApiException aex)
        {
            ExceptionHandler.Handle(aex);
        }
        catch (Exception a)
        {
            ExceptionHandler.Handle("Edit category error", a);
        }
    }

    /// <summary>
    /// Dispatches on selection size the same way as editing: one product, several products, or
    /// nothing.
    /// </summary>
    private void DeleteProductButton_Click(object sender, RoutedEventArgs e)
    {
        var products = new List<Product>();
        foreach (Product item in productsList.SelectedItems) products.Add(item);
        if (products.Count == 0) return;
        if (products.Count == 1)
            DeleteSingleProduct(products[0]);
        else
            DeleteMultiProduct(products);
    }

    private void DeleteMultiProduct(List<Product> deleteItems)
    {
        // Yes cancels, No discontinues every selected product, and any other result leads to
        // permanent deletion after a second confirmation.
        var result = MessageBox2.Show("Warning!", "You are about to delete " + deleteItems.Count +
                                                    " items.\r\n\r\nWould you like to discontinue these products instead?",
            MessageBoxButton.YesNoCancel, MessageBox2.Location.Middle, "Ok", "Delete", "Keep Products", "Discontinue",
            MessageBox2.MessageBoxColor.Red);
        if (result == MessageBoxResult.Yes) return; //cancel
        if (result == MessageBoxResult.No)
        {
            //discontinue products
            var count = 0;
            foreach (var product in deleteItems)
                try
                {
                    // The counter here is zero-based, so three products show 0/3, 1/3 and 2/3.
                    ShowMessage(String.Format("Discontinuing... {0}/{1}", count, deleteItems.Count));
                    // Deprecated is set before Update so the server receives it. If the update
                    // throws, the flag is put back to false and the cached product does not appear
                    // discontinued.
                    product.Deprecated = true;
                    product.Update(_accessKey, _staffId);
                }
                catch (ApiException aex)
                {
                    product.Deprecated = false;
                    ExceptionHandler.Handle(aex);
                }
                catch (Exception a)
                {
                    product.Deprecated = false;
                    ExceptionHandler.Handle("Product delete error", a);
                }
                finally
                {
                    count++;
                }
        }
        else
        {
            #region Delete products

            //verify deletion
            if (MessageBox2.Show("Warning!", deleteItems.Count +
                                               " products will be deleted.\r\n\r\nAre you sure you want to delete these products?",
                    MessageBoxButton.YesNo, MessageBox2.Location.Middle, "Ok", "Cancel", "Keep Products", "Delete",
                    MessageBox2.MessageBoxColor.Red) == MessageBoxResult.Yes) return;
            //delete products
            var count = 0;
            // The list stays detached while the cache is changed item by item, and it is
            // reattached once after the loop.
            productsList.ItemsSource = null;
            foreach (var product in deleteItems)
                try
                {
                    ShowMessage(String.Format("Deleting... {0}/{1}", count, deleteItems.Count));
                    AdminApiFunctions.DeleteProduct(_accessKey, _staffId, product);
                    LoadedProducts.Items.Remove(product);
                    if (productsList.SelectedIndex > 0 && productsList.SelectedItem == product)
                        productsList.SelectedIndex--;
                }
                catch (ApiException aex)
                {
                    ExceptionHandler.Handle(aex);
                }
                catch (Exception a)
                {
                    ExceptionHandler.Handle("Product delete error", a);
                }
                finally
                {
                    count++;
                }

            productsList.ItemsSource = LoadedProducts.Items;

            #endregion
        }

        CloseMessage();

        UpdateProductCache();
    }

    /// <summary>
    /// A thin wrapper over StatusBox, used to show progress text during server calls.
    /// </summary>
    private void ShowMessage(String message)
    {
        StatusBox.ShowMessage(message);
    }

    private void CloseMessage()
    {
        StatusBox.CloseMessage();
    }

    /// <summary>
    /// A product that is not yet discontinued is first offered discontinuation instead: Yes
    /// cancels, No discontinues, and any other result leads to permanent deletion. An already
    /// discontinued product goes straight to the permanent delete confirmation.
    /// </summary>
    private void DeleteSingleProduct(Product product)
    {
        var discontinue = false;
        if (!product.Deprecated)
        {
            var result = MessageBox2.Show(product.Name, "Would you like to discontinue this product instead?",
                MessageBoxButton.YesNoCancel, MessageBox2.Location.Middle, "Ok", "Delete", "Keep Product", "Discontinue",
                MessageBox2.MessageBoxColor.Red);
            if (result == MessageBoxResult.Yes) return; //cancel
            discontinue = result == MessageBoxResult.No;
        }

        if (discontinue)
        {
            try
            {
                // Processes pending UI work, so the closed dialog is cleared from the screen
                // before the server call.
                VisualHelpers.DoEvents(Dispatcher);
                product.Deprecated = true;
                product.Update(_accessKey, _staffId);
            }
            catch (ApiException aex)
            {
                ExceptionHandler.Handle(aex);
            }
            catch (Exception a)
            {
                ExceptionHandler.Handle("Product discuontinuation error", a);
            }
        }
        else
        {
            // As in the other confirmations, Yes keeps the product. Only another result deletes
            // it.
            if (MessageBox2.Show(product.Name, "Are you sure you want to delete this product permanently?",
                    MessageBoxButton.YesNo, MessageBox2.Location.Middle, "Ok", "Cancel", "Keep Product", "Delete",
                    MessageBox2.MessageBoxColor.Red) == MessageBoxResult.Yes) return;
            try
            {
                // The server delete comes first and the cache changes only after it succeeds. The
                // search text is cleared while the list is detached, so the reattached list shows
                // the whole cache.
                AdminApiFunctions.DeleteProduct(_accessKey, _staffId, product);
                productsList.ItemsSource = null;
                LoadedProducts.Items.Remove(product);
                if (!string.IsNullOrEmpty(ProductSearch.Text)) ProductSearch.Text = String.Empty;
                productsList.ItemsSource = LoadedProducts.Items;
                if (productsList.SelectedIndex > 0 && productsList.SelectedItem == product)
                    productsList.SelectedIndex--;
            }
            catch (ApiException aex)
            {
                ExceptionHandler.Handle(aex);
            }
            catch (Exception a)
            {
                ExceptionHandler.Handle("Product delete error", a);
            }
        }

        UpdateProductCache();
    }

    private void SalesScreenButton_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            // Staff are loaded before Close, and Close runs with _dontLogOut set, so the session
            // carries over to the sales screen.
            var allStaff = GetStaff();
            _dontLogOut = true;
            Close();
            // A staff session passes its own name. An account-level session passes no staff ID
            // and the business's name.
            if (_staffId.HasValue)
            {
                // The name stays empty when no staff member matches. When several staff members
                // share the ID, the last match wins.
                var name = "";
                foreach (var staff in allStaff)
                    if (staff.ID == _staffId)
                        name = staff.FullName;
                MainWindow.ShowSalesScreen(_accessKey, _staffId, name);
            }
            else
            {
                MainWindow.ShowSalesScreen(_accessKey, null, BusinessProfile.FirstName);
            }
        }
        catch (ApiException aex)
        {
            ExceptionHandler.Handle(aex);
        }
        catch (Exception a)
        {
            ExceptionHandler.Handle("Show Sales Screen error", a);
        }
    }

    private void AddCategoryButton_Click(object sender, RoutedEventArgs e)
    {
        // A null result means the dialog was cancelled. After the server add, OnAddProductCategory
        // skips duplicates and rebinds the list, and then the new category is selected. The cache
        // is marked as changed even when Add throws.
        var newCategory = ProductCategoryEditDialog.ShowAddDialog();
        if (newCategory == null) return;
        try
        {
            newCategory.Add(_accessKey, _staffId);
            OnAddProductCategory(newCategory);
            categoryList.SelectedItem = newCategory;
        }
        catch (ApiException aex)
        {
            ExceptionHandler.Handle(aex);
        }
        catch (Exception a)
        {
            ExceptionHandler.Handle("Add category error", a);
        }

        UpdateProductCache();
    }

    private void EditCategoryButton_Click(object sender, RoutedEventArgs e)
    {
        // The dialog edits the selected category. After the server update, products in the list
        // that reference it are refreshed.
        var selectedCategory = categoryList.SelectedItem as ProductCategory;
        if (selectedCategory == null) return;
        try
        {
            if (ProductCategoryEditDialog.ShowEditDialog(selectedCategory))
            {
                selectedCategory.Update(_accessKey, _staffId);
                UpdateProductCategory(selectedCategory);
                UpdateProductCache();
            }
        }
        catch (ApiException aex)
        {
            ExceptionHandler.Handle(aex);
        }
        catch (Exception a)
        {
            ExceptionHandler.Handle("Edit category error", a);
        }
    }

    private void UpdateProductCategory(ProductCategory productCategory)
    {
        // For each listed product whose Category is this same instance, that instance is assigned
        // back. Iteration stops at the first null item.
        foreach (Product p in productsList.Items)
        {
            if (p == null) return;
            if (p.Category == productCategory) p.Category = productCategory;
        }
    }

    #endregion Private members (AdminScreen.ProductsTab.cs)

    #region Private members (AdminScreen.ProductCategories.cs)

    /// <summary>
    /// Set once active gift cards have been requested, and cleared by Close.
    /// </summary>
    private bool _loadedGiftCards;

    /// <summary>
    /// Rebuilds the product list filter from the search text. Prefixes select special filters, and
    /// any other text matches name, description, code or category text ignoring case.
    /// </summary>
    private void ProductSearch_SearchTextChanged(object sender, EventArgs e)
    {
        // Does nothing until products are cached, so typing before the first load never triggers a
        // synchronous fetch through LoadedProducts.
        if (_loadedProducts == null) return;
        if (_resetProductView) ProductViewComboBox.SelectedIndex = 0;
        var searchText = ProductSearch.Text;
        var search = !String.IsNullOrEmpty(searchText);
        // Only the category: and supplier: prefixes are matched ignoring case. The stockcount,
        // sales, discontinued and salesscreen prefixes must be typed in lower case.
        var categorySearch = searchText.ToLower().StartsWith("category:");
        var supplierSearch = searchText.ToLower().StartsWith("supplier:");
        String category = String.Empty, supplier = String.Empty;
        var categoryID = -1;
        int? maxStockCount = null, minStockCount = null, maxSales = null, minSales = null;
        bool? deprecated = null;
        bool? salesScreen = null;
        // For example, "category:12" sets categoryID to 12, while "category:Drinks" fails to parse
        // and keeps -1, so the category is matched by name. A bare "category:" leaves the name
        // empty, which matches every product that has a category.
        if (categorySearch && searchText.Length > "category:".Length)
        {
            category = searchText.Substring("category:".Length);
            if (!int.TryParse(category, out categoryID)) categoryID = -1;
        }

        if (supplierSearch && searchText.Length > "supplier:".Length)
        {
            supplier = searchText.Substring("supplier:".Length);
        }

        // For example, "stockcount<5" leaves "<5", which is longer than one character, starts with
        // '<' and parses to a maxStockCount of 5. A bare "stockcount<" sets no bound, so the text
        // falls through to the free-text match.
        if (searchText.StartsWith("stockcount"))
            if (searchText.Length > "stockcount".Length)
            {
                var searchCountText = searchText.Substring("stockcount".Length);
                if (searchCountText.Length > 1)
                {
                    int count;
                    if (searchCountText[0] == '>')
                    {
                        searchCountText = searchCountText.Substring(1);
                        if (int.TryParse(searchCountText, out count)) minStockCount = count;
                    }
                    else if (searchCountText[0] == '<')
                    {
                        searchCountText = searchCountText.Substring(1);
                        if (int.TryParse(searchCountText, out count)) maxStockCount = count;
                    }
                }
            }

        // The same parsing as stockcount, so "sales>5" sets minSales to 5. "salesscreen:yes" also
        // starts with "sales", but its remainder "screen:yes" starts with 's', so no sales bound
        // is set.
        if (searchText.StartsWith("sales"))
            if (searchText.Length > "sales".Length)
            {
                var searchCountText = searchText.Substring("sales".Length);
                if (searchCountText.Length > 1)
                {
                    int count;
                    if (searchCountText[0] == '>')
                    {
                        searchCountText = searchCountText.Substring(1);
                        if (int.TryParse(searchCountText, out count)) minSales = count;
                    }
                    else if (searchCountText[0] == '<')
                    {
                        searchCountText = searchCountText.Substring(1);
                        if (int.TryParse(searchCountText, out count)) maxSales = count;
                    }
                }
            }

        // Both yes/1 and no/0 are accepted for the discontinued and salesscreen filters, each
        // matched as a prefix of the search text.
        if ((searchText.StartsWith("discontinued:yes") || searchText.StartsWith("discontinued:1")))
            deprecated = true;
        if ((searchText.StartsWith("discontinued:no") || searchText.StartsWith("discontinued:0")))
            deprecated = false;
        if ((searchText.StartsWith("salesscreen:no") || searchText.StartsWith("salesscreen:0")))
            salesScreen = false;
        if ((searchText.StartsWith("salesscreen:yes") || searchText.StartsWith("salesscreen:1")))
            salesScreen = true;
        // Only the first criterion that is set applies, in this order: minimum stock, maximum
        // stock, minimum sales, maximum sales, discontinued, supplier, category, sales screen, and
        // then free text. An empty search shows every item.
        productsList.ItemsSource = LoadedProducts.Items.Where(p =>
        {
            if (!search) return true;
            if (minStockCount != null)
            {
                if (p.TotalCount >= minStockCount.Value) return true;
            }
            else if (maxStockCount != null)
            {
                // Shows tracked products at or below the bound, or at or below their own minimum
                // level. For example, with a bound of 5, a product holding 8 with MinStockLevel 10
                // and tracking on is shown.
                if ((p.TotalCount <= maxStockCount.Value || p.TotalCount <= p.MinStockLevel) &&
                    p.TrackStockLevel)
                    return true;
            }
            else if (minSales != null)
            {
                if (p.Sold >= minSales.Value) return true;
            }
            else if (maxSales != null)
            {
                if (p.Sold <= maxSales.Value) return true;
            }
            else if (deprecated != null)
            {
                if (p.Deprecated == deprecated) return true;
            }
            else if (supplierSearch)
            {
                // The supplier code must match exactly, while the supplier name is matched as a
                // substring ignoring case.
                if ((p.Supplier != null) && ((p.Supplier.Code == supplier) ||
                                             ((!String.IsNullOrEmpty(p.Supplier.Name)) &&
                                              p.Supplier.Name.Contains(supplier, StringComparison.OrdinalIgnoreCase))))
                    return true;
            }
            else if (categorySearch)
            {
                // The special ID 0 selects products without a category that are also shown on the
                // sales screen.
                if (categoryID == 0)
                {
                    if (p.Category == null && p.ShowOnSalesScreen) return true;
                }
                else if (categoryID != -1)
                {
                    if (p.Category != null && p.Category.ID == categoryID) return true;
                }
                else if (p.Category != null && p.Category.Name.Contains(category, StringComparison.InvariantCultureIgnoreCase))
                {
                    return true;
                }
            }
            else if (salesScreen != null)
            {
                return (p.ShowOnSalesScreen == salesScreen);
            }
            else if (p.Name.Contains(searchText, StringComparison.InvariantCultureIgnoreCase) ||
                     p.Description.Contains(searchText, StringComparison.InvariantCultureIgnoreCase) ||
                     p.Code.Contains(searchText, StringComparison.InvariantCultureIgnoreCase) ||
                     p.CategoryText.Contains(searchText, StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }

            return false;
        });
        // Selects the first match so the edit and delete buttons act on a visible product.
        if (productsList.Items.Count > 0) productsList.SelectedItem = productsList.Items[0];
    }

    private void categoryList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
    {
        // Jumps to the product list filtered by this category's name. Selecting all of the search
        // text lets the next keystroke replace the filter.
        var selectedCategory = categoryList.SelectedItem as ProductCategory;
        if (selectedCategory == null) return;
        ProductsTabControl.SelectedIndex = 0;
        ProductSearch.Text = "category:" + selectedCategory.Name;
        ProductSearch.SearchInput.SelectAll();
    }

    private void productsList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
    {
        if (e.OriginalSource is TextBlock || e.OriginalSource is Border)
            EditProductButton_Click(sender, e);
    }

    private void ProductsPreviewButton_Click(object sender, RoutedEventArgs e)
    {
        // Requires products to be loaded, because _loadedProducts is read directly rather than
        // through the lazy accessor. At least one product must be flagged for the sales screen.
        if (_loadedProducts.AllItems.All(p => !p.ShowOnSalesScreen))
        {
            MessageBox2.Show("No Products Set To Show On Sales Screen",
                "At least one product must have \"Show on sales screen\" enabled to have sales buttons.",
                MessageBoxButton.OK, MessageBox2.Location.Middle, "Ok", "Cancel", "Yes", "No",
                MessageBox2.MessageBoxColor.Default);
            return;
        }

        // The preview gets a new Products object built from the cached categories, items, combos
        // and gift vouchers, stamped with the current time as LastEdit.
        SalesButtonsPreview.AddButtons(new Products
        {
            Categories = _loadedProducts.Categories,
            Items = _loadedProducts.Items,
            Combos = _loadedProducts.Combos,
            GiftVouchers = _loadedProducts.GiftVouchers,
            LastEdit = DateTime.Now
        });
        SalesScreenPreview.Visibility = Visibility.Visible;
        // The on-screen keyboard is hidden while the preview is open, and the close handler shows
        // it again.
        if (Properties.Settings.Default.HideCursor) tkKeyboard.Visibility = Visibility.Collapsed;
    }

    private void CloseSalesScreenPreviewButton_Click(object sender, RoutedEventArgs e)
    {
        SalesScreenPreview.Visibility = Visibility.Collapsed;
        if (Properties.Settings.Default.HideCursor) tkKeyboard.Visibility = Visibility.Visible;
        // Products adjusted in the preview are saved in order. The first failing update ends the
        // loop and shows its message. The list is cleared either way, so any remaining changes are
        // not retried.
        if (_modifiedColRow.Count > 0)
        {
            try
            {
                ShowMessage("Updating products");
                foreach (var p in _modifiedColRow)
                    p.Update(_accessKey, _staffId);
            }
            catch (Exception a)
            {
                MessageBox2.Show("Error updating product: " + a.Message, "Update Error");
            }
            finally
            {
                CloseMessage();
            }

            _modifiedColRow.Clear();
        }
    }

    private void ProductSalesStatsButton_Click(object sender, RoutedEventArgs e)
    {
        // Opens the sales report for the selected product in the browser and switches to the
        // dashboard tab, where that browser is shown.
        if (productsList.SelectedItem is not Product product) return;
        wbReports.Navigate(SalesReportsUrl + "/?productid=" + (productsList.SelectedItem as Product).ID);
        settingsTabs.SelectedIndex = 0;
    }

    private void AddSupplierButton_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            // A null result means the dialog was cancelled. The new supplier is added on the
            // server first and then to the supplier list, where it is selected.
            var newSupplier = ProductSupplier.ShowAddDialog();
            if (newSupplier == null) return;
            newSupplier.Add(_accessKey, _staffId);
            SupplierList.Items.Add(newSupplier);
            SupplierList.SelectedItem = newSupplier;
            UpdateProductCache();
        }
        catch (ApiException b)
        {
            ExceptionHandler.Handle(b);
        }
        catch (Exception ex)
        {
            ExceptionHandler.Handle("Adding supplier error", ex);
        }
    }

    private void EditSupplierButton_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            // The edit dialog must return true before the supplier is saved. The cache is marked
            // as changed even when the dialog was cancelled.
            if (!SupplierList.HasSelectedItem) return;
            var selectedSupplier = SupplierList.SelectedItem as Supplier;
            if (selectedSupplier == null) return;
            if (ProductSupplier.ShowEditDialog(selectedSupplier))
            {
                VisualHelpers.DoEvents(Dispatcher);
                selectedSupplier.Update(_accessKey, _staffId);
            }

            UpdateProductCache();
        }
        catch (ApiException aex)
        {
            ExceptionHandler.Handle(aex);
        }
        catch (Exception ex)
        {
            ExceptionHandler.Handle("Edit supplier error", ex);
        }
    }

    private void DeleteSupplierButton_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            if (!SupplierList.HasSelectedItem) return;
            var selectedSupplier = SupplierList.SelectedItem as Supplier;
            if (selectedSupplier == null) return;
            // A Yes result keeps the supplier. After the server delete, any cached item that
            // referenced this supplier has its Supplier cleared.
            if (MessageBox2.Show("Delete " + selectedSupplier.Name, string.Format("Are you sure you want to delete the '{0}' supplier?", selectedSupplier.Name),
                    MessageBoxButton.YesNo, MessageBox2.Location.Middle, "Ok", "Cancel", "Keep Supplier", "Delete",
                    MessageBox2.MessageBoxColor.Red) == MessageBoxResult.Yes)
                return;
            selectedSupplier.Delete(_accessKey, _staffId);
            SupplierList.Items.Remove(selectedSupplier);
            foreach (var product in LoadedProducts.Items)
                if (product.Supplier == selectedSupplier)
                    product.Supplier = null;
            UpdateProductCache();
        }
        catch (ApiException aex)
        {
            ExceptionHandler.Handle(aex);
        }
        catch (Exception ex)
        {
            ExceptionHandler.Handle("Delete supplier error", ex);
        }
    }

    private void ProductViewComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Skips the change caused by the reset in ProductSearch_SearchTextChanged, clearing the
        // flag so the next user choice applies.
        if (_resetProductView)
        {
            _resetProductView = false;
            return;
        }

        // ProductSearch can still be null while the control tree is being built.
        if (ProductSearch == null) return;
        // Each entry writes a search preset: 0 clears the search, 1 shows sold over 5, 2 shows
        // stock under 5, 3 shows discontinued, 4 shows on the sales screen, and 5 shows not on the
        // sales screen.
        switch (ProductViewComboBox.SelectedIndex)
        {
            case 0:
                ProductSearch.Text = String.Empty;
                break;
            case 1:
                ProductSearch.Text = "sales>5";
                break;
            case 2:
                ProductSearch.Text = "stockcount<5";
                break;
            case 3:
                ProductSearch.Text = "discontinued:yes";
                break;
            case 4:
                ProductSearch.Text = "salesscreen:yes";
                break;
            case 5:
                ProductSearch.Text = "salesscreen:no";
                break;
        }

        ProductSearch.Focus();
        // The flag is raised only after the preset text has been written, so only a later edit of
        // the search resets the combo box.
        _resetProductView = true;
    }

    private void ProductViewComboBox_DropDownOpened(object sender, EventArgs e)
    {
        // Opening the drop-down clears any pending reset, so the user's next pick is applied
        // rather than swallowed.
        _resetProductView = false;
    }

    private void ProductsTabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Accepts events from the inner tab control, and also those forwarded from settingsTabs
        // when the products tab opens.
        if (e.Source != ProductsTabControl && e.Source != settingsTabs) return;
        switch (ProductsTabControl.SelectedIndex)
        {
            case 0:
                ProductSearch.Focus();
                break;
            case 2:
                categoryList.Focus();
                break;
            case 3:
                SupplierList.Focus();
                break;
        }

        // The gift voucher tab loads active gift cards on first view. The search text is then
        // cleared, which resets the product filter.
        if (ProductsTabControl.SelectedItem == tiGiftVouchers) LoadGiftVouchers();

        ProductSearch.Text = String.Empty;
        ProductSearch.Focus();
    }

    private void LoadGiftVouchers()
    {
        // The flag is set before the worker is queued, so repeated tab switches do not queue more
        // fetches. A load that fails is not retried until Close clears the flag.
        if (_loadedGiftCards) return;
        _loadedGiftCards = true;
        laLoadingGiftCards.Play(true);
        ThreadPool.QueueUserWorkItem(LoadGiftVouchersThread);
    }

    /// <summary>
    /// Runs on a thread-pool thread. The result is passed to GiftCardLoadResult, which moves it
    /// back to the UI thread.
    /// </summary>
    private void LoadGiftVouchersThread(object state)
    {
        try
        {
            var cards = AdminApiFunctions.GetGiftCards(_accessKey, _staffId);
            GiftCardLoadResult(cards);
        }
        catch (ApiException aex)
        {
            ExceptionHandler.Handle("Error loading gift cards", aex);
        }
        catch (Exception a)
        {
            ExceptionHandler.Handle("Error loading gift cards", a);
        }
    }

    /// <summary>
    /// Delegate type used to re-invoke GiftCardLoadResult through the Dispatcher.
    /// </summary>
    private delegate void GiftCardLoadResultHandler(List<GiftCard> cards);

    private void GiftCardLoadResult(List<GiftCard> cards)
    {
        // When called from the worker thread, the method queues itself on the UI thread with the
        // same list and returns. The queued call then passes this check and fills the list.
        if (!Dispatcher.CheckAccess())
        {
            Dispatcher.BeginInvoke(new GiftCardLoadResultHandler(GiftCardLoadResult), cards);
            return;
        }

        lstActiveGiftVouchers.Items.Clear();
        foreach (var card in cards)
            lstActiveGiftVouchers.Items.Add(card);
        laLoadingGiftCards.Stop(Visibility.Hidden);
    }

    private void DeleteActiveGiftVoucherButton_Click(object sender, RoutedEventArgs e)
    {
        var card = lstActiveGiftVouchers.SelectedItem as GiftCard;
        if (card == null) return;
        // A confirmation appears only for a positive balance, so a card with a zero balance is
        // deleted without asking. An OK result keeps the card.
        if (card.Balance > 0 && MessageBox2.Show("Delete Active Gift Card",
                "Are you sure you want to delete this gift card?", MessageBoxButton.OKCancel,
                MessageBox2.Location.Middle, "Keep Gift Card", "Delete Gift Card", "Yes", "No",
                MessageBox2.MessageBoxColor.Red) == MessageBoxResult.OK)
            return;
        VisualHelpers.DoEvents(Dispatcher);
        ShowMessage("Deleting Gift Card...");
        try
        {
            card.Delete(_accessKey, _staffId);
            lstActiveGiftVouchers.Items.Remove(card);
            // After removal, the selection moves up one place unless it is already at the top.
            if (lstActiveGiftVouchers.SelectedIndex > 0) lstActiveGiftVouchers.SelectedIndex--;
        }
        catch (ApiException aex)
        {
            ExceptionHandler.Handle(aex);
        }
        catch (Exception a)
        {
            ExceptionHandler.Handle("Gift voucher delete error", a);
        }

        CloseMessage();
    }

    private void OnAddProductCategory(ProductCategory category)
    {
        // Ignores a category that is already cached. Otherwise the category is added and the
        // category list is rebound.
        if (LoadedProducts.Categories.Contains(category)) return;
        LoadedProducts.Categories.Add(category);
        LoadProductCategories();
    }

    private void OnRemoveProductCategory(ProductCategory category)
    {
        // Removes the category from the cache and clears it from each cached item that used it.
        // The loop stops at the first null item, and the category list is rebound.
        if (!LoadedProducts.Categories.Contains(category)) return;
        LoadedProducts.Categories.Remove(category);
        foreach (var p in LoadedProducts.AllItems)
        {
            if (p == null) return;
            if (p.Category == category) p.Category = null;
        }

        LoadProductCategories();
    }

    /// <summary>
    /// Returns null after reporting any failure, so callers receive null rather than an exception.
    /// </summary>
    public List<StaffMember> GetStaff()
    {
        try
        {
            return AdminApiFunctions.LoadStaff(_accessKey, _staffId);
        }
        catch (ApiException aex)
        {
            ExceptionHandler.Handle("Error loading staff", aex);
            return null;
        }
        catch (Exception a)
        {
            ExceptionHandler.Handle("Error loading staff", a);
            return null;
        }
    }

    private void ViewCategoryProductsButton_Click(object sender, RoutedEventArgs e)
    {
        // Does the same as double-clicking a category: it switches to the product list filtered by
        // the category name.
        var selectedCategory = categoryList.SelectedItem as ProductCategory;
        if (selectedCategory == null) return;
        ProductsTabControl.SelectedIndex = 0;
        ProductSearch.Text = "category:" + selectedCategory.Name;
        ProductSearch.SearchInput.SelectAll();
    }

    private void ViewSupplierProductsButton_Click(object sender, RoutedEventArgs e)
    {
        var selectedSupplier = SupplierList.SelectedItem as Supplier;
        if (selectedSupplier == null) return;
        ProductsTabControl.SelectedIndex = 0;
        // The code is preferred because the supplier filter matches the code exactly, while a name
        // is matched as a substring.
        if (String.IsNullOrEmpty(selectedSupplier.Code))
            ProductSearch.Text = "supplier:" + selectedSupplier.Name;
        else
            ProductSearch.Text = "supplier:" + selectedSupplier.Code;
        ProductSearch.SearchInput.SelectAll();
    }

    private void StackPanel_MouseDown(object sender, MouseButtonEventArgs e)
    {
        // Clicking the surrounding panel toggles the checkbox, and ProductsMultiSelect_Checked
        // then applies the matching selection mode.
        ProductsMultiSelect.IsChecked = !ProductsMultiSelect.IsChecked;
    }

    private void ProductsMultiSelect_Checked(object sender, RoutedEventArgs e)
    {
        // In Multiple mode each click toggles an item. In Extended mode, Ctrl and Shift are needed
        // to select more than one item.
        productsList.SelectionMode = ProductsMultiSelect.IsChecked != null && ProductsMultiSelect.IsChecked.Value
            ? SelectionMode.Multiple
            : SelectionMode.Extended;
    }

    #endregion Private members (AdminScreen.ProductCategories.cs)

    #region Private members (AdminScreen.Suppliers.cs)

    private void AddDiscountButton_Click(object sender, RoutedEventArgs e)
    {
        // The editor receives product choices built from productsList together with lvCombos, and
        // the categories from categoryList. A null result means the editor was cancelled.
        var newDiscount = DiscountEditor.Show(productsList.ToList<Product>(lvCombos),
            categoryList.ToList<ProductCategory>());
        if (newDiscount == null) return;
        try
        {
            newDiscount.Add(_accessKey, _staffId);
            lstDiscounts.Items.Add(newDiscount);
            lstDiscounts.SelectedItem = newDiscount;
            UpdateProductCache();
        }
        catch (ApiException b)
        {
            ExceptionHandler.Handle(b);
        }
        catch (Exception ex)
        {
            ExceptionHandler.Handle("Add discount error", ex);
        }
    }

    private void EditDiscountButton_Click(object sender, RoutedEventArgs e)
    {
        // Requires a selected Discount. The editor returns false when cancelled, and then nothing
        // is saved.
        if (!(lstDiscounts.SelectedItem is Discount selectedItem)) return;
        if (!DiscountEditor.Show(selectedItem,
                productsList.ToList<Product>(lvCombos), categoryList.ToList<ProductCategory>())) return;
        try
        {
            selectedItem.Update(_accessKey, _staffId);
            UpdateProductCache();
        }
        catch (ApiException b)
        {
            ExceptionHandler.Handle(b);
        }
        catch (Exception ex)
        {
            ExceptionHandler.Handle("Edit discount error", ex);
        }
    }

    private void DeleteDiscountButton_Click(object sender, RoutedEventArgs e)
    {
        if (!(lstDiscounts.SelectedItem is Discount selectedItem)) return;
        // An OK result keeps the discount. After the server delete, the selection moves up one
        // place unless it is already at the top.
        if (MessageBox2.Show("Delete " + selectedItem.Name + " Discount",
                "Are you sure you want to delete this discount?", MessageBoxButton.OKCancel,
                MessageBox2.Location.Middle, "Keep Discount", "Delete Discount", "Yes", "No",
                MessageBox2.MessageBoxColor.Red) == MessageBoxResult.OK)
            return;
        try
        {
            selectedItem.Delete(_accessKey, _staffId);
            lstDiscounts.Items.Remove(selectedItem);
            if (lstDiscounts.SelectedIndex > 0) lstDiscounts.SelectedIndex--;
            UpdateProductCache();
        }
        catch (ApiException b)
        {
            ExceptionHandler.Handle(b);
        }
        catch (Exception ex)
        {
            ExceptionHandler.Handle("Delete discount error", ex);
        }
    }

    #endregion

    #region Private members (AdminScreen.Combos.cs)

    private void PrintProuctLabelButton_Click(object sender, RoutedEventArgs e)
    {
        // Prints labels for every selected product. An empty selection passes an empty array.
        MainWindow.Current.Show(new PrintLabel(productsList.SelectedItems.Cast<Product>().ToArray()));
    }

    private void PrintComboLabelButton_Click(object sender, RoutedEventArgs e)
    {
        MainWindow.Current.Show(new PrintLabel(lvCombos.SelectedItems.Cast<Product>().ToArray()));
    }

    private void PrintGiftCardLabelButton_Click(object sender, RoutedEventArgs e)
    {
        MainWindow.Current.Show(new PrintLabel(lstGiftVouchers.SelectedItems.Cast<Product>().ToArray()));
    }

    private void AddGiftVoucherButton_Click(object sender, RoutedEventArgs e)
    {
        // The editor gets choices from the product, combo and gift voucher lists. The new voucher
        // is added on the server before it appears in the list.
        var newGiftVoucher = dlgGiftVoucherEditor.Show(productsList.ToList<Product>(lvCombos, lstGiftVouchers));
        if (newGiftVoucher == null) return;
        try
        {
            VisualHelpers.DoEvents(Dispatcher);
            newGiftVoucher.Add(_accessKey, _staffId);
            lstGiftVouchers.Items.Add(newGiftVoucher);
            lstGiftVouchers.SelectedItem = newGiftVoucher;
            lstGiftVouchers.ScrollIntoView(newGiftVoucher);
            VisualHelpers.DoEvents(Dispatcher);
            UpdateProductCache();
        }
        catch (ApiException aex)
        {
            ExceptionHandler.Handle("Error adding new gift voucher", aex);
        }
        catch (Exception a)
        {
            ExceptionHandler.Handle("Error adding new gift voucher", a);
        }
    }

    private void EditGiftVoucherButton_Click(object sender, RoutedEventArgs e)
    {
        // Requires a selected voucher. A cancelled editor leaves it unchanged, and a saved one is
        // sent with Update.
        if (!(lstGiftVouchers.SelectedItem is Product selectedGiftVoucher)) return;
        if (!dlgGiftVoucherEditor.Show(selectedGiftVoucher, productsList.ToList<Product>(lvCombos, lstGiftVouchers)))
            return;
        VisualHelpers.DoEvents(Dispatcher);
        try
        {
            selectedGiftVoucher.Update(_accessKey, _staffId);
        }
        catch (ApiException aex)
        {
            ExceptionHandler.Handle("Error editing gift voucher", aex);
        }
        catch (Exception a)
        {
            ExceptionHandler.Handle("Error editing gift voucher", a);
        }
    }

    private void DeleteGiftVoucherButton_Click(object sender, RoutedEventArgs e)
    {
        if (!(lstGiftVouchers.SelectedItem is Product selectedGiftVoucher)) return;
        // An OK result keeps the voucher. Vouchers are deleted through the product delete call,
        // and then removed from the list.
        if (MessageBox2.Show("Delete Gift Voucher", "Are you sure you want to delete this gift card?",
                MessageBoxButton.OKCancel, MessageBox2.Location.Middle, "Keep Gift Card", "Delete Gift Card", "Yes",
                "No", MessageBox2.MessageBoxColor.Red) == MessageBoxResult.OK)
            return;
        VisualHelpers.DoEvents(Dispatcher);
        ShowMessage("Deleting Gift Card...");
        try
        {
            AdminApiFunctions.DeleteProduct(_accessKey, _staffId, selectedGiftVoucher);
            lstGiftVouchers.Items.Remove(selectedGiftVoucher);
            if (lstGiftVouchers.SelectedIndex > 0) lstGiftVouchers.SelectedIndex--;
            UpdateProductCache();
        }
        catch (ApiException aex)
        {
            ExceptionHandler.Handle(aex);
        }
        catch (Exception a)
        {
            ExceptionHandler.Handle("Gift voucher delete error", a);
        }

        CloseMessage();
    }

    private void AddComboButton_Click(object sender, RoutedEventArgs e)
    {
        // A null result means the editor was cancelled. The combo is added on the server first and
        // then to the combo list.
        var newCombo = dlgComboEditor.Show(productsList.ToList<Product>(lvCombos));
        if (newCombo == null) return;
        try
        {
            newCombo.Add(_accessKey, _staffId);
            lvCombos.Items.Add(newCombo);
            UpdateProductCache();
        }
        catch (ApiException aex)
        {
            ExceptionHandler.Handle(aex);
        }
        catch (Exception a)
        {
            ExceptionHandler.Handle("Add combo error", a);
        }
    }

    private void EditComboButton_Click(object sender, RoutedEventArgs e)
    {
        // Requires a selected combo, and saves only when the editor returns true.
        if (!(lvCombos.SelectedItem is Product selectedCombo)) return;
        if (!dlgComboEditor.Show(selectedCombo, productsList.ToList<Product>(lvCombos))) return;
        try
        {
            selectedCombo.Update(_accessKey, _staffId);
            UpdateProductCache();
        }
        catch (ApiException aex)
        {
            ExceptionHandler.Handle(aex);
        }
        catch (Exception a)
        {
            ExceptionHandler.Handle("Edit combo error", a);
        }
    }

    private void DeleteComboButton_Click(object sender, RoutedEventArgs e)
    {
        if (!(lvCombos.SelectedItem is Product selectedCombo)) return;
        // A Yes result keeps the combo. Otherwise it is deleted through the product delete call
        // and then removed from the list.
        if (MessageBox2.Show("Delete Combo", "Are you sure you want to delete the combo " + selectedCombo.Name + "?",
                MessageBoxButton.YesNo, MessageBox2.Location.Middle, "Ok", "Cancel", "Keep Combo", "Delete Combo",
                MessageBox2.MessageBoxColor.Red) == MessageBoxResult.Yes)
            return;
        try
        {
            AdminApiFunctions.DeleteProduct(_accessKey, _staffId, selectedCombo);
            lvCombos.Items.Remove(selectedCombo);
            UpdateProductCache();
        }
        catch (ApiException aex)
        {
            ExceptionHandler.Handle(aex);
        }
        catch (Exception a)
        {
            ExceptionHandler.Handle("Edit combo error", a);
        }
    }

    #endregion Private members (AdminScreen.Combos.cs)

    #region Private members (AdminScreen.Reports.cs)

    private void btnReportsGoBack_Click(object sender, RoutedEventArgs e)
    {
        // Moves back through the report browser's history.
        wbReports.GoBack();
    }

    private void btnReportsGoForward_Click(object sender, RoutedEventArgs e)
    {
        // Moves forward through the report browser's history.
        wbReports.GoForward();
    }

    private void btnDoProducts_Click(object sender, RoutedEventArgs e)
    {
        // Jumps straight to the products tab.
        settingsTabs.SelectedItem = ProductsTabItem;
    }

    private void btnDoCustomers_Click(object sender, RoutedEventArgs e)
    {
        // Selects the customers tab. SettingsTabs_PreviewMouseLeftButtonDown handles only mouse
        // clicks, so this selection is not redirected to the web page.
        settingsTabs.SelectedItem = CustomersTabItem;
    }

    private void tbDoProducts_MouseDown(object sender, MouseButtonEventArgs e)
    {
        // These text links open the support view, whichever topic they sit next to.
        MainWindow.ShowSupport();
    }

    private void tbDoCustomers_MouseDown(object sender, MouseButtonEventArgs e)
    {
        MainWindow.ShowSupport();
    }

    private void tbDoSalesScreen_MouseDown(object sender, MouseButtonEventArgs e)
    {
        MainWindow.ShowSupport();
    }

    private void AdminScreen_SalesButtonPreviewOnClick(object sender, RoutedEventArgs e)
    {
        // The arrow buttons start as left hidden and right shown. When there is no layout grid, or
        // the grid has fewer than two buttons, the popup is not opened. Otherwise left is shown
        // unless the button is first, and right unless it is last.
        var pb = e.OriginalSource as ProductSelectorButton;

        _btnPreviewLeft.Visibility = Visibility.Collapsed;
        _btnPreviewRight.Visibility = Visibility.Visible;

        var grid = SalesButtonsPreview.GetLayoutGrid(pb);
        if (grid == null || grid.Children.Count < 2) return;
        var gridIndex = grid.IndexOf(pb);
        _btnPreviewLeft.Visibility = gridIndex > 0 ? Visibility.Visible : Visibility.Collapsed;
        _btnPreviewRight.Visibility = gridIndex < grid.Children.Count - 1 ? Visibility.Visible : Visibility.Collapsed;

        // Larger stays available while either span is below 3: a button spanning 3 columns by 2
        // rows can still grow, but a 3 by 3 button cannot. Smaller is hidden only when both spans
        // are 1 or less.
        _btnPreviewLarger.Visibility = pb.Product.RowSpan < 3 || pb.Product.ColSpan < 3 ? Visibility.Visible : Visibility.Collapsed;
        _btnPreviewSmaller.Visibility = pb.Product.RowSpan <= 1 && pb.Product.ColSpan <= 1 ? Visibility.Collapsed : Visibility.Visible;

        _popupPreviewOptions.PlacementTarget = pb;
        _popupPreviewOptions.IsOpen = true;
    }

    private void _btnPreviewLarger_OnClick(object sender, RoutedEventArgs e)
    {
        _popupPreviewOptions.IsOpen = false;
        var pb = _popupPreviewOptions.PlacementTarget as ProductSelectorButton;
        // A zero span is treated as 1 before both spans grow by one, so a 0 by 0 button becomes 2
        // by 2 and a 1 by 2 button becomes 2 by 3. The product is tracked for saving, and the grid
        // is laid out again.
        if (pb.Product.ColSpan == 0) pb.Product.ColSpan = 1;
        if (pb.Product.RowSpan == 0) pb.Product.RowSpan = 1;
        pb.Product.ColSpan++;
        pb.Product.RowSpan++;
        if (!_modifiedColRow.Contains(pb.Product)) _modifiedColRow.Add(pb.Product);
        SalesButtonsPreview.LayoutGrid(pb);
    }

    private void _btnPreviewSmaller_OnClick(object sender, RoutedEventArgs e)
    {
        _popupPreviewOptions.IsOpen = false;
        var pb = _popupPreviewOptions.PlacementTarget as ProductSelectorButton;
        // Both spans shrink by one with no floor in this handler, so a 2 by 3 button becomes 1 by
        // 2.
        pb.Product.ColSpan--;
        pb.Product.RowSpan--;
        if (!_modifiedColRow.Contains(pb.Product)) _modifiedColRow.Add(pb.Product);
        SalesButtonsPreview.LayoutGrid(pb);
    }

    private void _btnPreviewLeft_OnClick(object sender, RoutedEventArgs e)
    {
        _popupPreviewOptions.IsOpen = false;
        var pb = _popupPreviewOptions.PlacementTarget as ProductSelectorButton;
        // Lowering Offset moves the button one place earlier in the grid. The product is tracked
        // for saving when the preview closes.
        pb.Product.Offset--;
        if (!_modifiedColRow.Contains(pb.Product)) _modifiedColRow.Add(pb.Product);
        SalesButtonsPreview.LayoutGrid(pb);
    }

    private void _btnPreviewRight_OnClick(object sender, RoutedEventArgs e)
    {
        _popupPreviewOptions.IsOpen = false;
        var pb = _popupPreviewOptions.PlacementTarget as ProductSelectorButton;
        // Raising Offset moves the button one place later in the grid. The product is tracked for
        // saving when the preview closes.
        pb.Product.Offset++;
        if (!_modifiedColRow.Contains(pb.Product)) _modifiedColRow.Add(pb.Product);
        SalesButtonsPreview.LayoutGrid(pb);
    }

    #endregion Private members (AdminScreen.Reports.cs)

    #region Private members (AdminScreen.Tables.cs)

    /// <summary>
    /// Handling the preview event lets this code act before the tab control selects the clicked
    /// tab. Setting Handled stops that selection.
    /// </summary>
    private void SettingsTabs_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        if (e.Source is TabItem item)
        {
            // The browser is hidden while the table editor or calendar is shown, and is put back
            // to its earlier visibility once the call returns.
            var webBrowserVisibility = wbReports.Visibility;
            if (item == tablesTabItem)
            {
                tkKeyboard.Visibility = wbReports.Visibility = Visibility.Collapsed;
                MainWindow.Current.Show(new TableEditor(_accessKey, _staffId));
                e.Handled = true;
                wbReports.Visibility = webBrowserVisibility;
            }
            else if (item == _tiCalendar)
            {
                tkKeyboard.Visibility = wbReports.Visibility = Visibility.Collapsed;
                new Calendar().Show(_accessKey, _staffId);
                e.Handled = true;
                wbReports.Visibility = webBrowserVisibility;
                tkKeyboard.Visibility = VisualHelpers.BoolToVisible(Properties.Settings.Default.HideCursor);
            }
            else if (item == CustomersTabItem)
            {
                // Customers, staff and settings are web pages. Clicking their tabs selects the
                // dashboard tab instead and navigates the browser to the matching path.
                settingsTabs.SelectedItem = tbiDashboard;
                wbReports.Navigate(BaseUrl + "/customers");
                e.Handled = true;
            }
            else if (item == StaffTabItem)
            {
                settingsTabs.SelectedItem = tbiDashboard;
                wbReports.Navigate(BaseUrl + "/staff");
                e.Handled = true;
            }
            else if (item == SettingsTabItem)
            {
                settingsTabs.SelectedItem = tbiDashboard;
                wbReports.Navigate(BaseUrl + "/settings");
                e.Handled = true;
            }
        }
    }

    /// <summary>
    /// Opens the customer payment settings page in the dashboard browser.
    /// </summary>
    private void CustomerPaymentButton_Click(object sender, RoutedEventArgs e)
    {
        settingsTabs.SelectedItem = tbiDashboard;
        wbReports.Navigate(BaseUrl + "/settings/customers");
    }

    #endregion Private members (AdminScreen.Tables.cs)
}
