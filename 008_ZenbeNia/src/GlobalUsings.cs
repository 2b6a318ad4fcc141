// The older till names the shared model's classes (Product, Sale, SaleItem, Customer, ...) as its own:
// they are those of ZenbeNia.Public.Model. ApiErrors is the older name of the XML API's error codes.
global using ZenbeNia.Public.Model;
global using ApiErrors = ZenbeNia.Api.ApiResponse.ApiError;
global using EftposAdminFunction = ZenbeNia.Public.AppLogic.Hardware.EftposAdminFunction;
global using CashWithdrawal = ZenbeNia.Public.Model.CashDrawer.CashWithdrawal;
global using CashWidthDrawalType = ZenbeNia.Public.Model.CashDrawer.CashWidthDrawalType;
global using DiningChoice = ZenbeNia.Legacy.BusinessLogic.TakeAway.DiningChoice;
global using TakeAwayItem = ZenbeNia.Legacy.BusinessLogic.TakeAway.TakeAwayItem;
global using ViewModelBase = ZenbeNia.Public.AppLogic.ViewModel.ViewModelBase;
global using static ZenbeNia.Public.Logic.DecimalExtensions;
