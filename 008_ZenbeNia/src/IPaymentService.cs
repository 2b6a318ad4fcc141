/*
 * Declares a delegate type that is called with a single Payment.
 */
namespace ZenbeNia
{
    public delegate void PaymentMadeHandler(Payment payment);
}
