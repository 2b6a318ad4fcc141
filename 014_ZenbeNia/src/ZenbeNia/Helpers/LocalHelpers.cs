/*
 * Two static helpers for the point. MachineId returns a stable Guid for this machine: it reads the
 * Guid from local settings, or creates it there on first use, and caches it for the process.
 * GetPointInfo pairs that Guid with the point name, entry assembly version and OS version.
 * CashDrawerBalance tracks one cash drawer session. Start creates the totals and saves them under
 * "CashDrawerBalance", OnPayment, Widthdraw and OnRefund add to them while a session is open, and
 * Finish passes them to RawPrintShim before Reset deletes them. A null _data means no session, and
 * every amount then reads 0.
 */
using ZenbeNia.NewApi;
using ZenbeNia.Public.Model;
using System;
using System.Reflection;
using ZenbeNia.Legacy.BusinessLogic.Printing;

namespace ZenbeNia.Helpers
{
    public static class MachineId
    {
        /// <summary>
        /// Null until the first Get; after that the cached value is returned without reading
        /// settings.
        /// </summary>
        private static Guid? _id = null;

        public static Guid Get()
        {
            if (_id != null)
            {
                return _id.Value;
            }

            /* Look for it in local settings */
            Guid machineId;

            // An empty or malformed setting fails TryParse and falls through to creating a new ID.
            if (Guid.TryParse(ZenbeNia.Legacy.BusinessLogic.Settings.LocalSettings.Values.MachineId, out machineId))
            {
                /* Point had an ID, this is the machine id */
                _id = machineId;

                return machineId;
            }

            /* No machine id was specified, generate a new one */

            machineId = Guid.NewGuid();

            // Saved so later runs parse the same Guid instead of creating another.
            ZenbeNia.Legacy.BusinessLogic.Settings.LocalSettings.Update(v =>
            {
                v.MachineId = machineId.ToString();
            });

            /* Save for later (offline)*/
            _id = machineId;

            return _id.Value;
        }

        public static PointInfo GetPointInfo()
        {
            return new PointInfo()
            {
                Id = Get(),
                Name = ZenbeNia.Legacy.BusinessLogic.Settings.LocalSettings.Values.PointName,
                SoftwareVersion = Assembly.GetEntryAssembly().GetName().Version.ToString(),
                OsVersion = Environment.OSVersion.VersionString
            };
        }
    }

    public static class CashDrawerBalance
    {
        private static readonly object _dataSyncObject = new object();
        /// <summary>
        /// Null when no session is open; Start creates it and Reset clears it.
        /// </summary>
        private static CashDrawerData _data;

        static CashDrawerBalance()
        {
            lock (_dataSyncObject)
            {
                _data = ObjectStorage.Load<CashDrawerData>("CashDrawerBalance");
            }
        }

        public static bool HasStartingBalance
        {
            get
            {
                // When the Pointacular point setting is set, payment, refund and withdrawal
                // tracking all stop, even if totals were loaded.
                return _data != null && !BusinessProfile.PointSettings.HasFlag(PointSettings.Pointacular);
            }
        }

        /* Amounts relating to the cash drawer */

        public static decimal StartingBalance
        {
            get
            {
                return _data?.InitalCashBoxAmount ?? 0.00M;
            }
        }

        public static decimal CashSales
        {
            get
            {
                return _data?.CashSales ?? 0.00M;
            }
        }

        public static decimal EftposSales
        {
            get
            {
                return _data?.EftposSales ?? 0.00M;
            }
        }

        public static decimal EftposCashout
        {
            get
            {
                return _data?.EftposCashout ?? 0.00M;
            }
        }

        public static decimal CashRefunds
        {
            get
            {
                return _data?.CashRefunds ?? 0.00M;
            }
        }

        public static decimal CashWithdrawals
        {
            get
            {
                return _data?.CashWithdrawals ?? 0.00M;
            }
        }

        public static decimal EftposRefunds
        {
            get
            {
                return _data?.EftposRefunds ?? 0.00M;
            }
        }

        public static decimal CustomSales
        {
            get
            {
                return _data?.CustomSales ?? 0.00M;
            }
        }

        public static decimal Custom2Sales
        {
            get
            {
                return _data?.Custom2Sales ?? 0.00M;
            }
        }

        public static decimal Custom3Sales
        {
            get
            {
                return _data?.Custom3Sales ?? 0.00M;
            }
        }

        public static decimal CustomerAccountSales
        {
            get
            {
                return _data?.CustomerAccountSales ?? 0.00M;
            }
        }

        /// <summary>
        /// Example: starting 100, cash sales 250, cashout 40, cash refunds 10 and withdrawals 50
        /// give 100 + 250 − 40 − 10 − 50 = 250. EFTPOS sales, EFTPOS refunds, custom and account
        /// totals do not change it.
        /// </summary>
        public static decimal ExpectedCash
        {
            /* Starting balance and cash sales are what add up float, 
             * cash out, refunds and withdrawals are what remove it */
            get
            {
                return StartingBalance + CashSales - EftposCashout - CashRefunds - CashWithdrawals;
            }
        }

        /// <summary>
        /// CanStart and CanFinish split on _data: a session can start only when none exists and
        /// finish only when one does. Both need the BalanceCashBox permission.
        /// </summary>
        public static bool CanStart
        {
            get
            {
                return BusinessProfile.StaffPermissions.BalanceCashBox && 
                    _data == null && 
                    !BusinessProfile.PointSettings.HasFlag(PointSettings.Pointacular);
            }
        }

        public static bool CanFinish
        {
            get
            {
                return BusinessProfile.StaffPermissions.BalanceCashBox && 
                    _data != null && 
                    !BusinessProfile.PointSettings.HasFlag(PointSettings.Pointacular);
            }
        }

        /// <summary>
        /// EndCashDrawer, if set, is called before Reset, so the handler still sees the totals. An
        /// exception from it skips the reset.
        /// </summary>
        public static void Finish(string userName, decimal actualBalance, Public.Model.CashDrawer.ClosingBalanceResult closingBalanceResult)
        {
            if (!CanFinish)
            {
                throw new Exception("Cash drawer has no balance");
            }

            RawPrintShim.EndCashDrawer?.Invoke(_data, userName, actualBalance, closingBalanceResult);

            Reset();
        }

        public static void Reset()
        {
            lock (_dataSyncObject)
            {
                _data = null;

                ObjectStorage.Delete("CashDrawerBalance");
            }
        }

        /// <summary>
        /// Replaces any existing totals with a session holding only the opening amount and saves
        /// it. StartCashDrawer is called after the lock is released.
        /// </summary>
        public static void Start(string userName, decimal amount)
        {
            lock (_dataSyncObject)
            {
                _data = new CashDrawerData()
                {
                    InitalCashBoxAmount = amount
                };

                Save();
            }

            RawPrintShim.StartCashDrawer?.Invoke(userName, amount);
        }

        private static void Save()
        {
            lock(_dataSyncObject)
            {
                ObjectStorage.Save<CashDrawerData>(_data, "CashDrawerBalance");
            }
        }

        /// <summary>
        /// Adds the amount to the total named by the exact, case-sensitive type string; added false
        /// subtracts it, undoing an earlier call. A type matching none of the seven strings changes
        /// nothing but still saves.
        /// </summary>
        public static void OnPayment(Payment payment, bool added = true)
        {
            if (payment == null || !(HasStartingBalance))
            {
                return;
            }

            lock(_dataSyncObject)
            {
                if (payment.Type == "cash")
                {
                    if (added)
                    {
                        _data.CashSales += payment.Amount;
                    }
                    else
                    {
                        _data.CashSales -= payment.Amount;
                    }
                }

                if (payment.Type == "eftpos")
                {
                    if (added)
                    {
                        _data.EftposSales += payment.Amount;
                    }
                    else
                    {
                        _data.EftposSales -= payment.Amount;
                    }
                }

                if (payment.Type == "cashout")
                {
                    if (added)
                    {
                        _data.EftposCashout += payment.Amount;
                    }
                    else
                    {
                        _data.EftposCashout -= payment.Amount;
                    }
                }

                if (payment.Type == "custom")
                {
                    if (added)
                    {
                        _data.CustomSales += payment.Amount;
                    }
                    else
                    {
                        _data.CustomSales -= payment.Amount;
                    }
                }

                if (payment.Type == "custom2")
                {
                    if (added)
                    {
                        _data.Custom2Sales += payment.Amount;
                    }
                    else
                    {
                        _data.Custom2Sales -= payment.Amount;
                    }
                }

                if (payment.Type == "custom3")
                {
                    if (added)
                    {
                        _data.Custom3Sales += payment.Amount;
                    }
                    else
                    {
                        _data.Custom3Sales -= payment.Amount;
                    }
                }

                if (payment.Type == "account")
                {
                    if (added)
                    {
                        _data.CustomerAccountSales += payment.Amount;
                    }
                    else
                    {
                        _data.CustomerAccountSales -= payment.Amount;
                    }
                }

                Save();
            }
        }

        /// <summary>
        /// Ignored when no session is open; the amount is added as given and lowers ExpectedCash.
        /// </summary>
        public static void Widthdraw(decimal amount)
        {
            if (!HasStartingBalance)
            {
                return;
            }

            lock (_dataSyncObject)
            {
                _data.CashWithdrawals += amount;

                Save();
            }
        }

        public static void OnRefund(Sale sale)
        {
        }

        /// <summary>
        /// Amounts are negated before adding, so a cash payment with Amount −10 raises CashRefunds
        /// by 10, which ExpectedCash then subtracts. Only the Cash and Eftpos types are counted.
        /// </summary>
        public static void OnRefund(Public.Model.Payment payment)
        {
            if (payment == null || !(HasStartingBalance))
            {
                return;
            }

            lock (_dataSyncObject)
            {
                if (payment.Type == Public.Model.PaymentType.Cash)
                {
                    _data.CashRefunds += -payment.Amount;
                }

                if (payment.Type == Public.Model.PaymentType.Eftpos)
                {
                    _data.EftposRefunds += -payment.Amount;
                }

                Save();
            }
        }
    }
}
