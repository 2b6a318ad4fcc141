/*
 * Shows one customer's details as a tabbed screen: an About tab of labelled text blocks, list tabs
 * for sales, appointments and memberships, and toolbar buttons for edit, recall and recreate.
 * OnViewLoaded creates all of these controls once. Assigning a different view model then calls
 * RefreshBinding, which ties each block's text and visibility, each tab's visibility and each
 * list's items to view-model properties. Those bindings use the controls created in OnViewLoaded,
 * so loading has to happen before a view model is assigned.
 */
using Android.OS;
using Android.Widget;
using ZenbeNia.Droid.UI.Adapters;
using ZenbeNia.Droid.Views.Dynamic;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.ViewModel;
using ZenbeNia.Droid.Views.Crud;
using ZenbeNia.Droid.UI;
using Android.Views;

namespace ZenbeNia.Droid.Views
{
    class CustomerInfoView : DynamicTabbedView, ICustomerInfoView
    {
        ILabelTextBlock _phone;
        ILabelTextBlock _mobile;
        CrudLabelTextBlock _address;
        CrudLabelTextBlock _addressShipping;
        ILabelTextBlock _notes;
        DynamicListViewTab _sales;
        DynamicListViewTab _appointments;
        DynamicListViewTab _memberships;
        CustomerInfoViewModel _viewModel;

        ExtendedButtonOutlined _payAccount;
        ExtendedButtonPrimary _buyMembershipButton;

        ControlListTab _aboutTab;

        ILabelTextBlock _category;
        ILabelTextBlock _salesOverview;
        ILabelTextBlock _favourites;
        ILabelTextBlock _loyalty;
        ILabelTextBlock _email;

        ILabelTextBlock _chargeAccount;

        ILabelTextBlock _membershipName;
        ILabelTextBlock _membershipExpiration;

        public IButton Back => BackButton;

        public CustomerInfoViewModel ViewModel
        {
            get
            {
                return _viewModel;
            }
            set
            {
                // Assigning the same instance again returns early, so its bindings are not created
                // a second time. A different instance gets a fresh set of bindings through
                // RefreshBinding.
                if (_viewModel == value) return;
                _viewModel = value;
                RefreshBinding();
            }
        }
        public IButton Edit { get; private set; }
        public IButton Recreate { get; private set; }
        public IButton Recall { get; private set; }
        public IButton PayAccount => _payAccount;
        public override int MenuId => Resource.Menu.CustomerInfoMenu;
        public IButton BuyMembership => _buyMembershipButton;

        protected override void OnViewLoaded()
        {
            base.OnViewLoaded();

            _aboutTab = AddControlListTab("About");

            _category = _aboutTab.Controls.AddLabelTextBlock("Category");
            _membershipName = _aboutTab.Controls.AddLabelTextBlock("Membership");
            _membershipExpiration = _aboutTab.Controls.AddLabelTextBlock("Membership Expiration");
            _salesOverview = _aboutTab.Controls.AddLabelTextBlock("Sales");
            _favourites = _aboutTab.Controls.AddLabelTextBlock("Favourites");


            // The charge account block is held in a local first because ShowButton is called on it
            // to get the pay button. The same block is then kept as _chargeAccount, the text
            // target bound in RefreshBinding.
            var chargeAccountBlock = _aboutTab.Controls.AddLabelTextBlock("Charge Account");
            _payAccount = chargeAccountBlock.ShowButton(Resource.Drawable.ic_payment_black_24);
            
            _chargeAccount = chargeAccountBlock;
            _loyalty = _aboutTab.Controls.AddLabelTextBlock("Loyalty");

            _email = _aboutTab.Controls.AddLabelTextBlock("Email");
            _phone = _aboutTab.Controls.AddLabelTextBlock("Phone");
            _mobile = _aboutTab.Controls.AddLabelTextBlock("Mobile");
            _address = _aboutTab.Controls.AddLabelTextBlock("Address");
            _addressShipping = _aboutTab.Controls.AddLabelTextBlock("Shipping Address");
            _notes = _aboutTab.Controls.AddLabelTextBlock("Notes");

            // Each list tab is paired with an item view-model type, a view holder and an adapter.
            // RefreshBinding later fills their ListViewControl.Items. The memberships tab also
            // gets a footer labelled BUY.
            _sales = AddListViewTab("Sales").SetupWith<RecallSaleViewModel, RecallItemViewHolder>(new RecallSaleAdapter());
            _appointments = AddListViewTab("Appointments").SetupWith<AppointmentViewModel, AppointmentViewHolder>(new AppointmentAdapter());
            _memberships = AddListViewTabWithFooter("Memberships","BUY").SetupWith<MembershipViewModel, MembershipViewHolder>(new MembershipAdapter());

            // These buttons wrap item ids from the toolbar menu named by MenuId, so that menu has
            // to define these ids.
            Edit = new ToolbarMenuItemButton(Context, Toolbar, Resource.Id.items_menu_edit);
            Recall = new ToolbarMenuItemButton(Context, Toolbar, Resource.Id.items_menu_quote);
            Recreate = new ToolbarMenuItemButton(Context, Toolbar, Resource.Id.items_menu_create);

            // This looks up the footer button of the memberships tab. If the lookup finds nothing,
            // finds another type or throws, a new ExtendedButtonPrimary that is not added to any
            // layout here is used instead. Either way BuyMembership is always non-null after
            // loading.
            try
            {
                if (_memberships.Tab.View.FindViewById(Resource.Id.item_footer_extendedButton) is ExtendedButtonPrimary buyButton)
                    _buyMembershipButton = buyButton;
                else
                    _buyMembershipButton = new ExtendedButtonPrimary(Context);
            }
            catch { 
                _buyMembershipButton = new ExtendedButtonPrimary(Context); 
            }
            


            // The Accept button inherited from the base view is hidden on this screen.
            Accept.Visible = false;
        }
        /// <summary>
        /// Most blocks get a pair of bindings: Text from a raw or formatted view-model property,
        /// and Visible from the matching Has flag. A row shows only while its flag is true. For
        /// example, a customer without an email has HasEmail false, so the Email row is hidden
        /// rather than left blank.
        /// </summary>
        void RefreshBinding()
        {
            CreateBinding(this, _viewModel, v => v.Title, vm => vm.FullName);
            CreateBinding(this, _viewModel, v => v.Subtitle, vm => vm.Company);

            CreateBinding(Busy, _viewModel, v => v.Visible, vm => vm.Loading);
            CreateBinding(_salesOverview, _viewModel, v => v.Text, vm => vm.LifetimeSalesFormatted);
            CreateBinding(_salesOverview, _viewModel, v => v.Visible, vm => vm.HasLifetimeSales);
            CreateBinding(_category, _viewModel, v => v.Text, vm => vm.CategoryName);
            CreateBinding(_category, _viewModel, v => v.Visible, vm => vm.HasCategory);
            CreateBinding(_favourites, _viewModel, v => v.Text, vm => vm.FavouriteProductsFormatted);
            CreateBinding(_favourites, _viewModel, v => v.Visible, vm => vm.HasFavouriteProducts);
            CreateBinding(_chargeAccount, _viewModel, v => v.Text, vm => vm.ChargeAccountFormatted);
            CreateBinding(_chargeAccount, _viewModel, v => v.Visible, vm => vm.HasChargeAccount);

            // This is the only block that is null-checked here. The other bindings assume
            // OnViewLoaded has already assigned their fields.
            if (_membershipExpiration != null)
            {
                CreateBinding(_membershipExpiration, _viewModel, v => v.Text, vm => vm.MembershipExpirationFormatted);
                CreateBinding(_membershipExpiration, _viewModel, v => v.Visible, vm => vm.HasMembershipExpiration);
            }

            CreateBinding(_membershipName, _viewModel, v => v.Text, vm => vm.MembershipName);
            CreateBinding(_membershipName, _viewModel, v => v.Visible, vm => vm.HasMembershipName);
            CreateBinding(_loyalty, _viewModel, v => v.Text, vm => vm.LoyaltyBalanceFormatted);
            CreateBinding(_loyalty, _viewModel, v => v.Visible, vm => vm.HasLoyaltyBalance);
            CreateBinding(_email, _viewModel, v => v.Text, vm => vm.Email);
            CreateBinding(_email, _viewModel, v => v.Visible, vm => vm.HasEmail);
            CreateBinding(_phone, _viewModel, v => v.Text, vm => vm.Phone);
            CreateBinding(_phone, _viewModel, v => v.Visible, vm => vm.HasPhone);
            CreateBinding(_mobile, _viewModel, v => v.Text, vm => vm.PhoneMobile);
            CreateBinding(_mobile, _viewModel, v => v.Visible, vm => vm.HasPhoneMobile);
            CreateBinding(_notes, _viewModel, v => v.Text, vm => vm.Notes);
            CreateBinding(_notes, _viewModel, v => v.Visible, vm => vm.HasNotes);
            CreateBinding(_address, _viewModel, v => v.Text, vm => vm.Address);
            CreateBinding(_address, _viewModel, v => v.Visible, vm => vm.HasAddress);
            CreateBinding(_addressShipping, _viewModel, v => v.Text, vm => vm.AddressShipping);
            CreateBinding(_addressShipping, _viewModel, v => v.Visible, vm => vm.HasAddressShipping);

            // Each list tab binds its visibility and its items separately. The sales and
            // appointments tabs follow HasSales and HasAppointments. The memberships tab instead
            // follows IsMembershipEnabled, so it can show with an empty list.
            CreateBinding(_sales.Tab, _viewModel, v => v.Visible, vm => vm.HasSales);
            CreateBinding(_sales.ListViewControl, _viewModel, v => v.Items, vm => vm.Sales);

            CreateBinding(_memberships.Tab, _viewModel, v => v.Visible, vm => vm.IsMembershipEnabled);
            CreateBinding(_memberships.ListViewControl, _viewModel, v => v.Items, vm => vm.Memberships);

            CreateBinding(_appointments.Tab, _viewModel, v => v.Visible, vm => vm.HasAppointments);
            CreateBinding(_appointments.ListViewControl, _viewModel, v => v.Items, vm => vm.Appointments);
        }
    }
}
