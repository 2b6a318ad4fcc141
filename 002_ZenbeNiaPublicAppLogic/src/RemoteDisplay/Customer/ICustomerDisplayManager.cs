
/*
 * Contracts for a customer-facing display: a client that shows or clears a QR code with a message,
 * and a manager that switches the display on or off and reports its address, last error, queue
 * count and servers.
 */
namespace ZenbeNia.Public.AppLogic.RemoteDisplay.Customer
{
    public interface ICustomerDisplayClient
    {
        void ClearQr();
        void ShowQr(string data, string message);
    }

    public interface ICustomerDisplayManager
    {
        void Initialize();
        void SetEnabled(bool enabled);
        bool IsEnabled();

        string DisplayIpAddress { get; }

        string LastError { get; }

        void SetDisplayIpAddress(string address);

        int QueueCount { get; }

        CustomerDisplayServerDetails[] Servers { get; }

        ICustomerDisplayClient Client { get; }

        void EnsureFinderRunning();
        bool IsLocal();
    }
}
