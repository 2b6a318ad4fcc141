using System;
using System.Threading;
using Newtonsoft.Json;
using ZenbeNia.CustomerDisplay.BusinessLogic;
using ZenbeNia.KitchenDisplay.Logic;
using ZenbeNia.RemoteDisplay.Model;

namespace DisplayServer
{
    /// <summary>
    /// Starts the customer display server (UDP 20001) and the kitchen display server (TCP 30001) on
    /// this machine and prints each message they receive, one line each, until Ctrl+C.
    /// </summary>
    static class Program
    {
        static void Print(string from, Message m)
        {
            Console.WriteLine(m == null ? $"{from} (unrecognised message)" : $"{from} {m.Command} {m.Id} {JsonConvert.SerializeObject(m)}");
        }

        static void Main()
        {
            var customer = new CustomerDisplayServer();
            customer.MessageReceived += (from, m) => Print("customer " + from, m);
            customer.Start();

            var kitchen = new KitchenDisplayTcpServer();
            kitchen.MessageReceived += (session, m) => Print("kitchen", m);
            kitchen.ErrorChanged += () => Console.WriteLine("kitchen error: " + kitchen.ErrorMessage);
            kitchen.Start();

            Console.WriteLine($"Listening: customer display UDP {customer.ServerPort}, kitchen display TCP {kitchen.PortId}. Ctrl+C stops.");
            var stop = new ManualResetEventSlim();
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            stop.Wait();
            customer.Stop();
            kitchen.Stop();
        }
    }
}
