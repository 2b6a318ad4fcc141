/*
 * Declares the contract that every payment terminal integration implements for EftposService.
 * Purchase, refund, cash out and settlement report results through callbacks instead of return
 * values. The contract also covers capability flags, admin functions and a sales-session start and
 * teardown pair.
 */
using System;
using System.Collections.Generic;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;

namespace ZenbeNia.Eftpos
{
    public interface IEftposProvider : IEftposImplementation
    {
        void Purchase(decimal amount, decimal cash, Action<EftposAmount> accepted);
        void Refund(decimal amount, Action accepted);
        void CashOut(decimal amount, Action<decimal> accepted);
        bool AllowsCashOut { get; }
        bool AllowsCashOutWithoutPurchase { get; }
        void StartSales(Action<EftposAmount> lastTransactionResult);
        void Destroy(DestroyReason reason);
        IEnumerable<IEftposAdminFunction> GetAdminFunctions();
        bool AllowsSettlement { get; }
        void Settlement(Action accepted, Action declined);
    }
}
