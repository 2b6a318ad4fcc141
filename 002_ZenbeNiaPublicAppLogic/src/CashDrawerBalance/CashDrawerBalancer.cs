/*
 * Tracks one shift of cash-drawer balancing. Start records the opening float and marks the drawer
 * open. The sale manager's completed and refunded events then build up totals per payment type,
 * and withdrawals are added as they happen. Finish sends a closing snapshot to the API and clears
 * everything. Each running total is saved to ISettings under its own key right after it changes,
 * so the constructor can rebuild an open shift after a restart. The open flag is read from
 * settings on each use, and Start and Finish are gated by that flag together with the business
 * profile's BalanceCashDrawer staff setting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Api;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Stores;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.CashDrawer;
using ZenbeNia.Public.Model.Refund;
using CashWithdrawal = ZenbeNia.Public.Model.CashDrawer.CashWithdrawal;
using CashWidthDrawalType = ZenbeNia.Public.Model.CashDrawer.CashWidthDrawalType;

namespace ZenbeNia.Public.AppLogic.CashDrawerBalance
{
    public class CashDrawerBalancer : ICashDrawerBalancer, IForgets
    {
        /// <summary>
        /// Keys into ISettings, each holding the saved form of one field below; renaming a key
        /// loses whatever was saved under the old name.
        /// </summary>
        private const string InitialCashBoxAmountSettingsKey = "InitalCashBoxAmount";
        private const string CashDrawerSetSettingsKey = "CashDrawerSet";
        private const string TotalSalesSettingsKey = "TotalSales";
        private const string RefundsSettingsKey = "Refunds";
        private const string CashWithdrawalsSettingsKey = "CashWithdrawals";
        private const string PaymentsSettingsKey = "CashDrawerPayments";
        private const string LastCloseRegisterResultSettingsKey = "LastCloseRegisterResult";

        private readonly ISettings _settings;
        /// <summary>
        /// Refund totals per payment type, built from negated refund payment amounts; the
        /// constructor may replace it with the restored dictionary.
        /// </summary>
        private readonly Dictionary<PaymentType, decimal> _refunds = new Dictionary<PaymentType, decimal>();
        /// <summary>
        /// The type of a withdrawal decides which totals it feeds. EFTPOS ones go into EftposIntake
        /// and EftposCashOut. All other types are subtracted from ExpectedCash, and petty ones are
        /// also split by sign into PettyCashIn and PettyCashOut.
        /// </summary>
        private readonly List<CashWithdrawal> _cashWithdrawals = new List<CashWithdrawal>();
        private readonly ISyncService _syncService;
        private readonly IUserSession _userSession;
        private readonly ISystemSettings _systemSettings;
        private readonly IApiFunctionsAsync _apiFunctionsAsync;
        private readonly IStoreManager _storeManager;
        private decimal _initialCashBoxAmount;
        private decimal _totalSales;
        /// <summary>
        /// Signed sum of payment amounts per type; GetPaymentTotal reads a missing type as zero.
        /// </summary>
        private Dictionary<PaymentType, decimal> _payments;
        private Tuple<ClosingBalance, ClosingBalanceResult> _lastCloseRegisterResult;

        public CashDrawerBalancer(ISettings settings,
                                  ISyncService syncService,
                                  ISaleManager saleManager,
                                  IUserSession userSession,
                                  ISystemSettings systemSettings,
                                  IApiFunctionsAsync apiFunctionsAsync,
                                  IStoreManager storeManager)
        {
            _settings = settings;
            _syncService = syncService;
            _userSession = userSession;
            _systemSettings = systemSettings;
            _apiFunctionsAsync = apiFunctionsAsync;
            _storeManager = storeManager;

            // These subscriptions last for the object's lifetime; both handlers ignore events
            // while no drawer is open.
            saleManager.SaleCompleted += saleManager_SaleCompleted;
            saleManager.SaleRefunded += SaleManager_SaleRefunded;

            // Float, sales total, refunds and withdrawals are restored only when balancing is
            // enabled and a drawer was left open; otherwise they start at zero or empty. Payments
            // and the last close result below are restored either way.
            if (_syncService.BusinessProfile?.HasStaffSetting(StaffSettings.BalanceCashDrawer) == true && CashDrawerSet)
            {
                _initialCashBoxAmount = _settings.GetDecimal(InitialCashBoxAmountSettingsKey, 0);
                _totalSales = _settings.GetDecimal(TotalSalesSettingsKey, 0);
                _refunds = _settings.GetObject<Dictionary<PaymentType, decimal>>(RefundsSettingsKey) ?? new Dictionary<PaymentType, decimal>();
                _cashWithdrawals.AddRange(_settings.GetObject<List<CashWithdrawal>>(CashWithdrawalsSettingsKey) ??
                                          new List<CashWithdrawal>());
            }

            _payments = _settings.GetObject<Dictionary<PaymentType, decimal>>(PaymentsSettingsKey) ??
                             new Dictionary<PaymentType, decimal>();

            _lastCloseRegisterResult = _settings.GetObject<Tuple<ClosingBalance, ClosingBalanceResult>>(LastCloseRegisterResultSettingsKey);
        }

        private void SaleManager_SaleRefunded(RefundItem[] items, Payment payment)
        {
            if (!CashDrawerSet)
            {
                return;
            }

            if (!_refunds.ContainsKey(payment.Type))
            {
                _refunds.Add(payment.Type, 0);
            }

            // Adds the negated amount, so a refund payment of -20.00 raises that type's refund
            // total by 20.00, which ExpectedCash subtracts when the type is cash.
            _refunds[payment.Type] += -payment.Amount;

            // Refunds are recorded only while a drawer is open, like completed sales.
            _settings.SaveObject(RefundsSettingsKey, _refunds);
        }

        private void saleManager_SaleCompleted(Sale sale)
        {
            if (sale == null || !CashDrawerSet)
            {
                return;
            }

            // Each payment goes through AddPayment, which saves the payment dictionary once per
            // payment; a sale without payments still adds to the sales total.
            if (sale.Payments != null)
            {
                foreach (Payment payment in sale.Payments)
                {
                    AddPayment(payment);
                }
            }

            _totalSales += SaleCalculator.TotalAmount(sale);
            _settings.Save(TotalSalesSettingsKey, _totalSales);
        }

        /// <summary>
        /// Read from settings on every access rather than cached, so the flag written by Start and
        /// Forget is what every check sees.
        /// </summary>
        private bool CashDrawerSet => _settings.GetBool(CashDrawerSetSettingsKey, false);

        public decimal StartingBalance => _initialCashBoxAmount;
        /// <summary>
        /// Cash and cash-change payment totals, summed with their signs.
        /// </summary>
        public decimal CashSales => GetPaymentTotal(PaymentType.Cash) + GetPaymentTotal(PaymentType.CashChange);
        public decimal EftposIntake => GetPaymentTotal(PaymentType.Eftpos) + _cashWithdrawals.Where(c => c.WithdrawalType == CashWidthDrawalType.Eftpos).Sum(s => s.Amount);
        /// <summary>
        /// Uses the cash-out payment total as stored, without the negation that EftposCashOut
        /// applies.
        /// </summary>
        public decimal EftposSales => GetPaymentTotal(PaymentType.Eftpos) + GetPaymentTotal(PaymentType.CashOut);
        public decimal CustomerAccountSales => GetPaymentTotal(PaymentType.Account);
        public decimal Custom1Sales => GetPaymentTotal(PaymentType.Custom);
        public decimal Custom2Sales => GetPaymentTotal(PaymentType.Custom2);
        public decimal Custom3Sales => GetPaymentTotal(PaymentType.Custom3);
        public decimal Custom4Sales => GetPaymentTotal(PaymentType.Custom4);
        public decimal Custom5Sales => GetPaymentTotal(PaymentType.Custom5);
        public decimal Custom6Sales => GetPaymentTotal(PaymentType.Custom6);
        public decimal GiftCardSales => GetPaymentTotal(PaymentType.GiftVoucher);
        public decimal BankSales => GetPaymentTotal(PaymentType.Bank);

        public decimal AccountSales => GetPaymentTotal(PaymentType.Account);
        /// <summary>
        /// Cash-out payment totals are negated so that EFTPOS cash-out counts as cash handed out,
        /// plus any recorded EFTPOS cash-out withdrawals.
        /// </summary>
        public decimal EftposCashOut => -GetPaymentTotal(PaymentType.CashOut) + _cashWithdrawals.Where(c => c.WithdrawalType == CashWidthDrawalType.Eftpos).Sum(s => s.Amount);

        /// <summary>
        /// With a 100.00 float, 250.00 cash sales, cash-out payments of -40.00 and no EFTPOS
        /// withdrawals (EftposCashOut 40.00), 20.00 cash refunds and a 30.00 non-EFTPOS withdrawal:
        /// 100 + 250 - 40 - 20 - 30 = 260.00.
        /// </summary>
        public decimal ExpectedCash => StartingBalance
                                              + CashSales
                                              - EftposCashOut
                                              - CashRefunds
                                              - _cashWithdrawals.Where(w => w.WithdrawalType != CashWidthDrawalType.Eftpos).Sum(c => c.Amount);

        /// <summary>
        /// A petty withdrawal of -15.00 counts as 15.00 petty cash in, and ExpectedCash subtracts
        /// -15.00, so expected cash rises by 15.00.
        /// </summary>
        public decimal PettyCashIn => _cashWithdrawals.Where(c => c.WithdrawalType == CashWidthDrawalType.Petty && c.Amount < 0).Sum(c => -c.Amount);
        public decimal PettyCashOut => _cashWithdrawals.Where(c => c.WithdrawalType == CashWidthDrawalType.Petty && c.Amount > 0).Sum(c => c.Amount);

        public decimal TotalSales => _totalSales;
        public decimal TotalSalesLessRefunds => TotalSales - RefundsTotal;
        /// <summary>
        /// Both are false when the business profile is null or lacks the staff setting; otherwise
        /// the drawer flag makes exactly one of them true.
        /// </summary>
        public bool CanStart => _syncService.BusinessProfile?.HasStaffSetting(StaffSettings.BalanceCashDrawer) == true && !CashDrawerSet;
        public bool CanFinish => _syncService.BusinessProfile?.HasStaffSetting(StaffSettings.BalanceCashDrawer) == true && CashDrawerSet;
        /// <summary>
        /// Sum over all payment types; TotalSalesLessRefunds subtracts it from the sales total.
        /// </summary>
        public decimal RefundsTotal => _refunds.Sum(r => r.Value);

        /// <summary>
        /// Deferred projection over the live dictionary; Finish copies it with ToArray so the
        /// snapshot does not change afterwards.
        /// </summary>
        public IEnumerable<Tuple<PaymentType, decimal>> Refunds
            => _refunds.Select(r => new Tuple<PaymentType, decimal>(r.Key, r.Value));

        private decimal CashRefunds => GetRefundsTotal(PaymentType.Cash);
        private decimal EftposRefunds => GetRefundsTotal(PaymentType.Eftpos);

        public Tuple<ClosingBalance, ClosingBalanceResult> LastCloseRegisterResult 
        {
            get => _lastCloseRegisterResult;
            // Only non-null values are saved, so assigning null would leave the stored result in
            // place; Forget clears the field and the stored copy directly.
            private set
            {
                _lastCloseRegisterResult = value;

                if (_lastCloseRegisterResult != null)
                {
                    _settings.SaveObject(LastCloseRegisterResultSettingsKey, _lastCloseRegisterResult);
                }
            }
        }

        public decimal GetPaymentTotal(PaymentType paymentType)
        {
            return _payments.ContainsKey(paymentType)
                ? _payments[paymentType]
                : 0;
        }

        public decimal GetRefundsTotal(PaymentType paymentType)
        {
            return _refunds.ContainsKey(paymentType)
                ? _refunds[paymentType]
                : 0;
        }

        /// <summary>
        /// Throws unless balancing is enabled and a drawer is open. The snapshot is built from the
        /// current derived totals, with actualBalance as the counted cash. If the API call throws,
        /// nothing has been cleared yet and Finish can be retried.
        /// </summary>
        public async Task<Tuple<ClosingBalance, ClosingBalanceResult>> Finish(decimal actualBalance)
        {
            if (!CanFinish)
            {
                throw new Exception("Cash drawer has no balance");
            }

            var data = new ClosingBalance
            {
                StaffId = _userSession.StaffId,
                CashSales = CashSales,
                StartCash = StartingBalance,
                ExpectedCash = ExpectedCash,
                CashRefunds = CashRefunds,
                ActualCash = actualBalance,
                Eftpos = EftposIntake,
                EftposSales = EftposSales,
                EftposCashout = EftposCashOut,
                EftpoRefunds = EftposRefunds,
                CustomerAccountSales = CustomerAccountSales,
                CustomSales = Custom1Sales,
                Custom2Sales = Custom2Sales,
                Custom3Sales = Custom3Sales,
                Custom4Sales = Custom4Sales,
                Custom5Sales = Custom5Sales,
                Custom6Sales = Custom6Sales,
                PettyCashIn = PettyCashIn,
                PettyCashOut = PettyCashOut,
                GiftCardSales = GetPaymentTotal(PaymentType.GiftVoucher),
                BankSales = GetPaymentTotal(PaymentType.Bank),
                CentrapaySales = GetPaymentTotal(PaymentType.Centrapay),
                Date = DateTime.UtcNow,
                PointName = _systemSettings.Values.PointName,
                PointId = _systemSettings.DeviceId,
                StoreId = _storeManager.CurrentStoreId,
                TotalSales = TotalSales,
                TotalSalesLessRefunds = TotalSalesLessRefunds,
                Refunds = Refunds.ToArray()
            };

            var result = await _apiFunctionsAsync.CashDrawerClosingBalance(_userSession.CurrentSession, data);

            // Must run before LastCloseRegisterResult is set, because Forget deletes the stored
            // last result; the reverse order would erase the new one.
            Forget();

            var balanceInfo = new Tuple<ClosingBalance, ClosingBalanceResult>(data, result);

            LastCloseRegisterResult = balanceInfo;

            return balanceInfo;
        }

        /// <summary>
        /// Resets every running total in memory and in settings and marks the drawer closed.
        /// Payments and the last result are deleted, while refunds and withdrawals are saved as
        /// empty collections.
        /// </summary>
        public void Forget()
        {
            _settings.Save(InitialCashBoxAmountSettingsKey, 0m);
            _settings.DeleteObject(PaymentsSettingsKey);
            _settings.Save(TotalSalesSettingsKey, 0m);
            _settings.Save(CashDrawerSetSettingsKey, false);

            _payments = new Dictionary<PaymentType, decimal>();
            _initialCashBoxAmount = 0m;
            _totalSales = 0m;

            _refunds.Clear();
            _settings.SaveObject(RefundsSettingsKey, _refunds);

            _cashWithdrawals.Clear();
            _settings.SaveObject(CashWithdrawalsSettingsKey, _cashWithdrawals);

            _lastCloseRegisterResult = null;
            _settings.DeleteObject(LastCloseRegisterResultSettingsKey);
        }

        /// <summary>
        /// Throws if balancing is disabled or a drawer is already open. The starting balance goes
        /// to the sync service first; the flag and float are saved only after that call returns, so
        /// an exception from SyncItem leaves the drawer closed.
        /// </summary>
        public void Start(decimal amount)
        {
            if (!CanStart)
            {
                throw new Exception("Cash drawer already balanced");
            }

            var balance = new StartingBalance
            {
                StaffId = _userSession.StaffId,
                Cash = amount,
                Date = DateTime.UtcNow,
                PointName = _systemSettings.Values.PointName,
                PointId = _systemSettings.DeviceId,
                StoreId = _storeManager.CurrentStoreId
            };

            _syncService.SyncItem(balance, false);

            _initialCashBoxAmount = amount;
            _settings.Save(CashDrawerSetSettingsKey, true);
            _settings.Save(InitialCashBoxAmountSettingsKey, _initialCashBoxAmount);
        }

        /// <summary>
        /// Not gated by the drawer flag; the whole list is saved again on each call.
        /// </summary>
        public void AddWithdrawal(CashWithdrawal withdrawal)
        {
            _cashWithdrawals.Add(withdrawal);
            _settings.SaveObject(CashWithdrawalsSettingsKey, _cashWithdrawals);
        }

        /// <summary>
        /// Public and not gated by the drawer flag, unlike the sale handler that calls it. The full
        /// dictionary is saved after each payment, so the totals survive a restart.
        /// </summary>
        public void AddPayment(Payment payment)
        {
            if (!_payments.ContainsKey(payment.Type))
            {
                _payments.Add(payment.Type, 0);
            }

            _payments[payment.Type] += payment.Amount;

            _settings.SaveObject(PaymentsSettingsKey, _payments);
        }
    }
}
