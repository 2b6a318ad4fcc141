/*
 * Sets up the application at startup: Initialize registers the shared services in the IoC
 * container and then lets the platform subclass add its own, and PushFirstView later logs device
 * details, starts background services, applies the business colour and shows the first screen.
 * Initialize has to run first, because PushFirstView resolves services from the container,
 * including IDeviceInfo and IViewService, which RegisterServices does not register itself. Each
 * background service is started inside its own try/catch, so a failure is logged and the remaining
 * services and the first view still come up.
 */
using ZenbeNia.Public.AppLogic.Api;
using ZenbeNia.Public.AppLogic.Api.Crud;
using ZenbeNia.Public.AppLogic.CashDrawerBalance;
using ZenbeNia.Public.AppLogic.Converters;
using ZenbeNia.Public.AppLogic.Ecommerce;
using ZenbeNia.Public.AppLogic.Hardware.CustomerDisplay;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.MasterX;
using ZenbeNia.Public.AppLogic.Payments.Centrapay;
using ZenbeNia.Public.AppLogic.Payments.Centrapay.Payment;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Printing;
using ZenbeNia.Public.AppLogic.Products;
using ZenbeNia.Public.AppLogic.Reports;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.State;
using ZenbeNia.Public.AppLogic.Stores;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.Tables;
using ZenbeNia.Public.AppLogic.TakeAway;
using ZenbeNia.Public.AppLogic.ThirdParty;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.ViewController.Sales;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Ecommerce;
using ZenbeNia.Public.Model.Service;
using ZenbeNia.Public.Model.Time;
using System;
using System.Linq;
using System.Reflection;

namespace ZenbeNia.Public.AppLogic
{
    public abstract class App
    {
        /// <summary>
        /// Guards Initialize so that a second call does not register the services again.
        /// </summary>
        private bool _initialized;

        public virtual void Initialize()
        {
            // The flag is set only after both registration steps return, so if either throws, a
            // later call runs the whole registration again.
            if (_initialized) return;
            // Shared registrations always run before the platform-specific ones in
            // RegisterPlatformServices.
            RegisterServices();
            RegisterPlatformServices();
            _initialized = true;
        }

        private void RegisterServices()
        {
            // The first group uses RegisterSingleton, while the group starting at the converter
            // uses Register.
            IoC.RegisterSingleton<IUserSession, UserSession.UserSession>();
            IoC.RegisterSingleton<IUserSessionTimeout, UserSessionTimeout>();
            IoC.RegisterSingleton<ISignInManager, SignInManager>();
            IoC.RegisterSingleton<ISyncService, SyncService>();
            IoC.RegisterSingleton<ILookupService, LookupService>();
            IoC.RegisterSingleton<IReports, Reports.Reports>();
            IoC.RegisterSingleton<ISaleManager, SaleManager.SaleManager>();
            IoC.RegisterSingleton<ICashDrawerBalancer, CashDrawerBalancer>();
            IoC.RegisterSingleton<ISystemSettings, SystemSettings>();
            IoC.RegisterSingleton<IStateManager, StateManager>();
            IoC.RegisterSingleton<IApiClientFactory, ApiClientFactory>();
            IoC.RegisterSingleton<ITableManager, TableManager>();
            IoC.RegisterSingleton<IStoreManager, StoreManager>();
            IoC.RegisterSingleton<IOrderNumberManager, OrderNumberManager>();
            IoC.RegisterSingleton<IPricingManager, PricingManager>();
            IoC.RegisterSingleton<IEcommerceOrderSync, EcommerceOrderSync>();
            IoC.RegisterSingleton<IEcommerceApiFunctions, EcommerceApiFunctions>();
            IoC.RegisterSingleton<IExtendedSettingsHelper, ExtendedSettingsHelper>();
            IoC.RegisterSingleton<IDiningChoiceManager, DiningChoiceManager>();
            IoC.RegisterSingleton<ITakeAwayQueue, TakeAwayQueue>();
            IoC.RegisterSingleton<IKitchenPrinting, KitchenPrinting>();
            IoC.RegisterSingleton<IEpayManager, EpayManager>();
            IoC.RegisterSingleton<IEziPayManager, EziPayManager>();
            IoC.Register<IConverter<UtcDateTime, LocalDateTime>, UtcToLocalConverter>();
            IoC.Register<IApiClient, ApiClient>();
            IoC.Register<IApiFunctions, ApiFunctions>();
            IoC.Register<IApiFunctionsAsync, ApiFunctionsAsync>();
            IoC.Register<ICrudWebService<Customer>, CustomerCrudWebService>();
            IoC.Register<ICrudWebService<Product>, ProductCrudWebService>();
            IoC.Register<ICrudWebService<Table>, TableCrudWebService>();

            // Both Centrapay types use their concrete class as the key, so callers resolve them by
            // class rather than by an interface.
            IoC.RegisterSingleton<CentrapayApiClient, CentrapayApiClient>();
            IoC.RegisterSingleton<CentrapayRefund, CentrapayRefund>();
        }

        // Overridden by each platform
        protected abstract void RegisterPlatformServices();

        /// <summary>
        /// Runs after Initialize. It writes a framed startup banner to the log, starts background
        /// services, reads the sync service's business profile for theming, and finally asks the
        /// view service to push the first view.
        /// </summary>
        public void PushFirstView()
        {
            var deviceInfo = IoC.Resolve<IDeviceInfo>();

            LogManager.Get<App>().Info(new string('-', 30));
            // The version comes from the assembly metadata of the assembly this class is compiled
            // into.
            LogManager.Get<App>().Info("Startup - Version: " + Assembly.GetExecutingAssembly().GetName().Version);
            LogManager.Get<App>().Info($"Device Make: {deviceInfo.Manufacturer}, Device Model: {deviceInfo.Model}");
            LogManager.Get<App>().Info(new string('-', 30));

            // Services start before the profile is read and before the view is pushed; failures
            // inside them are only logged, so startup continues.
            InitializeServices();
            var profile = IoC.Resolve<ISyncService>().BusinessProfile;
            // The theme colour changes only when a profile exists and is not the default;
            // otherwise the view service keeps its current colour.
            if (profile != null && !profile.IsDefault)
                IoC.Resolve<IViewService>().SetThemeColor(profile.Color);
            LogManager.Get<App>().Info("Showing First View");
            IoC.Resolve<IViewService>().PushFirstView();
        }

        /// <summary>
        /// Virtual, so a platform can add or replace startup steps; each step is passed through
        /// InitializeService so one failure does not stop the rest.
        /// </summary>
        protected virtual void InitializeServices()
        {
            InitializeService("Master Manager", MasterManagerX.Start);
            // If no display is selected, the call on Selected throws, and InitializeService
            // catches and logs it.
            InitializeService("Customer Display Manager", () => IoC.Resolve<ICustomerDisplayManager>().Selected.Initialize());
            InitializeService("Ecommerce Order Sync", () => IoC.Resolve<IEcommerceOrderSync>().Initialize());
            // Only subscribes here: every order that the ecommerce sync auto-accepts is passed to
            // KitchenPrintController.AutoPrint with an empty callback and two null arguments, and
            // the services are resolved each time the event fires.
            InitializeService("Ecommerce Order Auto Accept", () =>
                IoC.Resolve<IEcommerceOrderSync>().AutoAcceptedOrder += (order, sale) => KitchenPrintController.AutoPrint(IoC.Resolve<IKitchenPrinting>(), IoC.Resolve<ISaleManager>(), IoC.Resolve<ILookupService>(), () => { }, sale, null, null, order));
        }

        /// <summary>
        /// Runs one startup step and logs any exception together with the service name instead of
        /// letting it propagate.
        /// </summary>
        private void InitializeService(string service, Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                LogManager.Get<App>().Exception($"Failed to initialize {service} service", e);
            }
        }

        /// <summary>
        /// The assembly that CheckViewImplementations searches for platform classes implementing
        /// the view interfaces.
        /// </summary>
        protected abstract Assembly ViewImplementorAssembly { get; }

        /// <summary>
        /// Because of the Conditional attribute, calls to this method are compiled only when DEBUG
        /// is defined.
        /// </summary>
        [System.Diagnostics.Conditional("DEBUG")]
        private void CheckViewImplementations()
        {
            var viewType = typeof(IView);
            // Walks every type in this assembly that is assignable to IView, including IView
            // itself, and searches the implementor assembly for a type that implements it.
            foreach (var type in Assembly.GetExecutingAssembly().GetTypes().Where(p => viewType.IsAssignableFrom(p))) 
            { 
                _ = ViewImplementorAssembly.GetTypes().Where(ss => ss.GetInterfaces().Contains(type)).FirstOrDefault() != null;
            }
        }
    }
}
