/*
 * Shows one customer's details and lets staff edit the customer, recall or recreate their last
 * sale, pay their charge account, and add a membership product to the current sale. The controller
 * builds a CustomerInfoViewModel on the first show and refreshes it on later shows. It hands that
 * view model the view's UpdateUi plus the SaleClicked and AppointmentClicked callbacks, and
 * listens to its property changes to show or hide the last-sale buttons. Customer must be set
 * before the view shows. Recall and Recreate both refuse while the sale manager reports CanRecall
 * as false, and otherwise return to SalesController.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.ViewController.Sales.PaymentProcess;
using ZenbeNia.Public.AppLogic.ViewModel;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;
using ZenbeNia.Public.AppLogic.Api;
using ZenbeNia.Public.AppLogic.ViewController.Crud;

namespace ZenbeNia.Public.AppLogic.ViewController
{
	public class CustomerInfoController : ViewControllerBase<ICustomerInfoView>
	{
		/// <summary>
		/// Set by whoever pushes this controller before it shows. ViewWillShow shows an error and
		/// builds nothing when this is null.
		/// </summary>
		public Customer Customer { get; set; }

		private readonly ILookupService _lookupService;
		private readonly ISyncService _syncService;
		private readonly IUserSession _userSession;
		private readonly IApiFunctionsAsync _apiFunctionsAsync;
		private readonly ISaleManager _saleManager;
		private readonly IExtendedSettingsHelper _extendedSettings;
		/// <summary>
		/// Built lazily by LoadViewModel on the first show and reused afterwards.
		/// </summary>
		private CustomerInfoViewModel _viewModel;
		/// <summary>
		/// Ensures LoadDataAsync runs once per controller instance, even though ViewWillShow runs
		/// on every show.
		/// </summary>
		private bool _loadedData;


		public CustomerInfoController(IViewService viewService, IMessageBox messageBox, ILookupService lookupService, ISyncService syncService, IUserSession userSession, IApiFunctionsAsync apiFunctionsAsync, ISaleManager saleManager, IExtendedSettingsHelper extendedSettings) : base(viewService, messageBox)
		{
			_lookupService = lookupService;
			_syncService = syncService;
			_userSession = userSession;
			_apiFunctionsAsync = apiFunctionsAsync;
			_saleManager = saleManager;
			_extendedSettings = extendedSettings;
		}

		protected override void ViewLoaded()
		{
			View.Back.Clicked += (s, e) => { PopViewController(); };
			View.Edit.Clicked += Edit_Clicked;
			View.Edit.Text = "Edit";
			View.Recreate.Clicked += Recreate_Clicked;
			View.Recreate.Text = "Recreate Last Sale";
			View.Recall.Clicked += Recall_Clicked;
			View.Recall.Text = "Recall Last Sale";
			View.PayAccount.Text = "Pay Account";
			// The button needs both conditions: the business has the customer charge account
			// setting, and the staff member has the EditChargeAmount permission.
			View.PayAccount.Visible = _syncService.BusinessProfile.HasSetting(BusinessSettings.CustomerChargeAccount) && PermissionsHelper.HasPermission(_userSession, _syncService.BusinessProfile, StaffSettings.EditChargeAmount, false);
			View.PayAccount.Clicked += PayAccount_Clicked;
			View.BuyMembership.Clicked += BuyMembership_Clicked;
		}

		private void PayAccount_Clicked(object sender, EventArgs e)
		{
			// PaymentController receives this customer as the account to pay and a balance line
			// read from the view model built in ViewWillShow.
			PushViewController<Sales.PaymentProcess.PaymentController>(vc =>
			{
				vc.PayAccount = Customer;
				vc.Message = "Balance: " + _viewModel.ChargeAccountFormatted;
			});
		}

		public override void ViewWillShow()
		{
			base.ViewWillShow();
			if (Customer == null)
			{
				MessageBox.ShowMessage("Error", "Customer not found.");
				return;
			}
			// The first show builds the view model. Later shows, such as returning from a pushed
			// screen, refresh the existing one instead.
			if (_viewModel == null)
				LoadViewModel(Customer);
			else
				_viewModel.Refresh();
			if (!_loadedData)
			{
				_viewModel?.LoadDataAsync();
				this._loadedData = true;
			}
		}

		/// <summary>
		/// With an existing view model this only refreshes it with the given customer, which is how
		/// an edited customer is applied. Otherwise it builds the view model and wires in the UI
		/// callback and the two click handlers.
		/// </summary>
		private void LoadViewModel(Customer customer)
		{
			if (_viewModel != null)
			{
				_viewModel.Refresh(customer);
				return;
			}
			_viewModel = new CustomerInfoViewModel(
				customer, 
				_lookupService, 
				_syncService, 
				_apiFunctionsAsync, 
				_userSession,
				_extendedSettings, 
				View.UpdateUi, 
				SaleClicked,
				AppointmentClicked);
			// Any property change re-evaluates the Recall and Recreate buttons.
			_viewModel.PropertyChanged += _viewModel_PropertyChanged;
			View.ViewModel = _viewModel;
		}

		private void _viewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			UpdateButtons();
		}

		private void UpdateButtons()
		{
			// Both buttons depend only on HasLastSale, and a missing view model hides them.
			View.Recreate.Visible = _viewModel?.HasLastSale ?? false;
			View.Recall.Visible = _viewModel?.HasLastSale ?? false;
		}

		/// <summary>
		/// A sale tapped in the customer's history offers the same Recall or Recreate actions as
		/// the two buttons, but for that specific sale.
		/// </summary>
		private void SaleClicked(RecallSaleViewModel sale)
		{
			ViewService.ShowSelector("Select Action", new ContextMenuItem(ButtonIcon.Recall, "Recall", () =>
			{
				Recall(sale);
			}), new ContextMenuItem(ButtonIcon.Copy, "Recreate", () =>
			{
				Recreate(sale);
			}));
		}

		private void AppointmentClicked(AppointmentViewModel appointment)
		{
			PushViewController<CalendarController>(c =>
			{
				c.Appointment = appointment.Model;
			});
		}

		private void Edit_Clicked(object sender, EventArgs e)
		{
			PushViewController<CustomerCrudController>(c =>
			{
				c.EditingItem = Customer;
				// Runs when editing finishes, and reloads the view model with the returned
				// customer on the UI thread.
				c.Done = (customer) =>
				{
					UpdateUi(() =>
					{
						LoadViewModel(customer);
					});
				};
			});
		}

		private void Recall_Clicked(object sender, EventArgs e)
		{
			// Uses the first LastSale entry. The button is only visible while HasLastSale is true.
			DoSafe(() => Recall(_viewModel.LastSale.First()));
		}

		private void Recreate_Clicked(object sender, EventArgs e)
		{
			DoSafe(() => Recreate(_viewModel.LastSale.First()));
		}

		private void BuyMembership_Clicked(object sender, EventArgs e)
		{
			try
			{
				RunAsyncUiTask(async () =>
				{
					var products = await _apiFunctionsAsync.GetMembershipProducts(_userSession.CurrentSession);					
					// A null result is treated as an empty list, so the user sees the "no
					// products" message.
					var productMembershipList = products ?? new System.Collections.Generic.List<MembershipProducts>();
					UpdateUi(() =>
					{
						if (!productMembershipList.Any())
						{
							MessageBox.ShowMessage("Buy Membership", "No membership products are available at the moment.");
							return;
						}
						// Products are grouped by category name, and a null or empty name goes
						// under "Other". Each item is labelled with the name and the price in
						// currency format, for example "Gold - $50.00" depending on culture.
						var groups = productMembershipList
							.GroupBy(p => string.IsNullOrEmpty(p.MembershipCategoryName) ? "Other" : p.MembershipCategoryName)
							.Select(g => Tuple.Create(
								g.Key,
								(IEnumerable<ContextMenuItem>)g.Select(p => new ContextMenuItem($"{p.MembershipProductName} - {p.Price.ToString("C")}", async () =>
								{
									try
									{
										var product = _lookupService.LookupProductSafe(p.ProductId);
										// Collects membership category ids already on the current
										// sale, skipping items without membership details and
										// negative ids. With a category 3 membership on the sale,
										// picking a category 5 product gives ids [3], and since 3
										// differs from 5 the purchase is blocked, while another
										// category 3 product is allowed.
										var existingCategoryIds = (_saleManager.Sale?.Items ?? Array.Empty<SaleItem>())
											.Where(i => i != null && i.CustomerMembershipDetails != null)
											.Select(i => i.CustomerMembershipDetails.MembershipCategoryid)
											.Where(id => id >= 0)
											.ToArray();
										if (existingCategoryIds.Length > 0 && existingCategoryIds.Any(id => id != p.MembershipCategoryId))
										{
											await MessageBox.ShowMessage("Purchase not allowed", "A membership from a different category is already on the current sale. \nPlease remove it before adding another membership from a different category.");
											return;
										}
										// Attaches this customer to the sale when none is set, so
										// the active-membership check below applies to this
										// customer.
										if (_saleManager.Sale?.CustomerId == null)
											_saleManager.SetCustomer(Customer);

										// Blocks the purchase only when the customer has a
										// membership category and an expiry date, the category
										// differs from the product's, and the expiry is still
										// after the current UTC time.
										if (_saleManager.Sale?.CustomerId != null && Customer.MembershipCategoryId != null && Customer.MembershipExpiryDate != null && Customer.MembershipCategoryId != p.MembershipCategoryId && Customer.MembershipExpiryDate.Value > DateTime.UtcNow)
										{
											await MessageBox.ShowMessage("Purchase not allowed", "The customer already has an active membership from a different category.\nPlease wait for it to expire first.");
											return;
										}
										
										// Adds the product at the membership price. The membership
										// details stored on the returned item are what the
										// category check above reads for later purchases, and
										// SaveProgress persists them.
										var item = await _saleManager.AddProduct(product, p.Price, null, false, true);
										if (item != null)
										{
											item.CustomerMembershipDetails = new CustomerMembershipDetails
											{
												MembershipCategoryid = p.MembershipCategoryId,
												Validity = p.Validity,
												ValidityType = p.ValidityType
											};
											_saleManager.SaveProgress();
										}
										// Closes this screen after the add attempt, including when
										// AddProduct returned no item.
										PopViewController();
									}
									catch (Exception ex)
									{
										// Any failure inside the menu action is shown to the user
										// rather than propagated.
										await MessageBox.ShowMessage("Error", ex.Message);
									}
								}))
								.ToArray()));
						ViewService.ShowGroupedSelector("Buy Membership", groups);
						
					});
				}, "Loading membership products","Failed to load membership products");
			}
			catch
			{
				// ignore
			}
		}

		/// <summary>
		/// Both Recall and Recreate first check CanRecall, so a sale already in progress is never
		/// replaced. Recall passes the sale to SetRecallSale, while Recreate passes it to
		/// RecreateSale, and both then pop back to SalesController.
		/// </summary>
		private void Recall(RecallSaleViewModel sale)
		{
			if (!_saleManager.CanRecall)
			{
				MessageBox.ShowMessage("Error", "There is a sale open, please park or complete this sale first.");
				return;
			}
			_saleManager.SetRecallSale(sale.Sale);		
			PopToViewController<SalesController>();
		}

		private void Recreate(RecallSaleViewModel sale)
		{
			if (!_saleManager.CanRecall)
			{
				MessageBox.ShowMessage("Error", "There is a sale open, please park or complete this sale first.");
				return;
			}
			_saleManager.RecreateSale(sale.Sale);
			PopToViewController<SalesController>();
		}
	}
}
