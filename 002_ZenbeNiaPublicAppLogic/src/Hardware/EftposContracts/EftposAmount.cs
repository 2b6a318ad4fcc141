/*
 * Immutable EFTPOS amount: a total plus optional cash out, surcharge, tip and reference, set only
 * through constructor overloads.
 */
namespace ZenbeNia.Public.AppLogic.Hardware.EftposContracts
{
    public class EftposAmount
    {
        public EftposAmount()
        {

        }

        public EftposAmount(decimal amount)
        {
            Total = amount;
        }

        public EftposAmount(decimal total, string reference)
        {
            Total = total;
            Reference = reference;
        }

        public EftposAmount(decimal total, decimal surcharge, decimal tip)
        {
            Total = total;
            Surcharge = surcharge;
            Tip = tip;
        }

        public EftposAmount(decimal total, decimal surcharge, decimal tip, string reference)
            : this(total, surcharge, tip)
        {
            Reference = reference;
        }

        public EftposAmount(decimal total, decimal cashOut, decimal surcharge, decimal tip, string reference)
            : this(total, surcharge, tip)
        {
            Reference = reference;
            CashOut = cashOut;
        }

        public decimal Total { get; }
        /// <summary>
        /// Derived by subtraction, and any part not given counts as 0. For example, total 60, cash
        /// out 20, surcharge 1 and tip 4 give a purchase of 35.
        /// </summary>
        public decimal Purchase => Total - CashOut - Surcharge - Tip;
        public decimal CashOut { get; }
        public decimal Surcharge { get; }
        public decimal Tip { get; }
        public string Reference { get; }
    }
}
