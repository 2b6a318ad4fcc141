using System;
using System.IO.Ports;
using System.Threading;
using ZenbeNia.Eftpos.Verifone.VXLink.Messages;

namespace ZenbeNia.Eftpos
{
    /// <summary>
    /// The Verifone terminal on a serial port, as the hardware setup tests it: it is asked for the state of
    /// transaction 0, and any reply shows that it is there.
    /// </summary>
    public class VerifoneVXLinkSerial
    {
        private const int ReplyTimeout = 10000;

        public void Test(string port, Action success, Action<string> fail)
        {
            try
            {
                using (var serial = new SerialPort(port) { ReadTimeout = ReplyTimeout, WriteTimeout = ReplyTimeout })
                {
                    serial.Open();
                    var request = new VXLinkResultRequest(0, 0).ToRaw().ToBytes();
                    serial.Write(request, 0, request.Length);
                    serial.ReadByte();
                }
                success?.Invoke();
            }
            catch (TimeoutException)
            {
                fail?.Invoke("NO REPLY FROM TERMINAL");
            }
            catch (Exception ex)
            {
                fail?.Invoke(ex.Message);
            }
        }
    }
}
