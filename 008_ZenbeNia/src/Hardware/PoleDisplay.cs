/*
 * Shows a money amount on a serial customer pole display. Display and Clear return at once when no
 * port name is configured. Otherwise each builds a fresh PortData at 2400 baud with even parity
 * and opens it. It then sends a subtext-clear command, the amount command and a subtext command in
 * that order, and closes the port in a finally block. Any failure while opening or writing is
 * swallowed, so the caller never sees an exception. PortData wraps SerialPort with open and close
 * guards, event forwarding and a blocking request-reply helper.
 */
#region Using Directives

using System;
using System.IO.Ports;
using System.Text;
using System.Threading;
using ZenbeNia.Api;
using ZenbeNia.Properties;
using Settings = ZenbeNia.Properties.Settings;

#endregion

namespace ZenbeNia.Hardware
{
    public static class PoleDisplay
    {
        /// <summary>
        /// Each value is sent as the last byte of the subtext command, so these numbers are the
        /// bytes on the wire; NoText sends 0.
        /// </summary>
        public enum SubText
        {
            NoText = 0,
            Price = 49,
            Total = 50,
            Collect = 51,
            Change = 52
        }

        public static void Test()
        {
            Display(123.45m, SubText.Total);
        }

        public static void Display(decimal amount, SubText st)
        {
            if (string.IsNullOrEmpty(Settings.Default.PoleDisplayComPortName))
                return;

            Display(amount, st, Settings.Default.PoleDisplayComPortName);
        }

        private static void Display(decimal amount, SubText st, string portName)
        {
            // The amount is Finance.Format's text with every dollar sign removed, encoded as UTF-8
            // bytes.
            var text = Encoding.UTF8.GetBytes(Finance.Format(amount).Replace("$", ""));
            var port = new PortData(portName, 2400, Parity.Even);

            //ESC Q A <text> CR
            var amountCommand = new byte[4 + text.Length];
            // The command holds three prefix bytes, the text and a closing CR. For "123.45" the
            // text is 6 bytes, so the array is 10 long, the text fills indexes 3 to 8 and the CR
            // sits at index 9.
            amountCommand[0] = 27;
            amountCommand[1] = 81;
            amountCommand[2] = 65;
            Array.Copy(text, 0, amountCommand, 3, text.Length);
            amountCommand[amountCommand.Length - 1] = 13;

            var clearSubText = new byte[] { 27, 115, 48 };
            var subText = new byte[] { 27, 115, (byte)st };

            try
            {
                // A throw from Open or any write jumps to the empty catch, and finally still
                // closes the port.
                port.Open();
                port.SendData(clearSubText);
                port.SendData(amountCommand);
                port.SendData(subText);
            }
            catch
            {
            }
            finally
            {
                port.Close();
            }
        }

        public static void Clear()
        {
            if (string.IsNullOrEmpty(Settings.Default.PoleDisplayComPortName))
                return;

            var port = new PortData(Settings.Default.PoleDisplayComPortName, 2400, Parity.Even);

            // Clearing sends the amount command with a single 0 byte as its text, and the subtext
            // command with 0, the NoText value.
            var amountCommand = new byte[] { 27, 81, 65, 0, 13 };
            var clearSubText = new byte[] { 27, 115, 48 };
            var subText = new byte[] { 27, 115, 0 };

            try
            {
                port.Open();
                port.SendData(clearSubText);
                port.SendData(amountCommand);
                port.SendData(subText);
            }
            catch
            {
            }
            finally
            {
                port.Close();
            }
        }

        private delegate void PortDataReceivedEventHandle(object sender, PortDataReciveEventArgs e);

        private class PortDataReciveEventArgs : EventArgs
        {
            public PortDataReciveEventArgs()
            {
                Data = null;
            }

            public PortDataReciveEventArgs(byte[] data)
            {
                Data = data;
            }

            public byte[] Data { get; set; }
        }

        /// <summary>
        /// Owns one SerialPort at 8 data bits and one stop bit. ReceiveEventFlag decides whether
        /// incoming bytes go to the Received event or are left for SendCommand.
        /// </summary>
        private class PortData
        {
            public readonly SerialPort port;
            public bool ReceiveEventFlag;

            public event PortDataReceivedEventHandle Received;
            public event SerialErrorReceivedEventHandler Error;

            public PortData(string sPortName, int baudrate, Parity parity)
            {
                port = new SerialPort(sPortName, baudrate, parity, 8, StopBits.One);
                port.RtsEnable = true;
                port.ReadTimeout = 3000;
                port.DataReceived += DataReceived;
                port.ErrorReceived += ErrorEvent;
            }

            ~PortData()
            {
                // The finalizer closes the port if the object is collected while it is still open.
                Close();
            }

            public void Open()
            {
                if (!port.IsOpen)
                    port.Open();
            }

            public void Close()
            {
                if (port.IsOpen)
                    port.Close();
            }

            public void SendData(byte[] data)
            {
                if (port.IsOpen)
                    port.Write(data, 0, data.Length);
            }

            public void SendData(byte[] data, int offset, int count)
            {
                if (port.IsOpen)
                    port.Write(data, offset, count);
            }

            public int SendCommand(byte[] SendData, ref byte[] ReceiveData, int Overtime)
            {
                if (!port.IsOpen)
                    return -1;

                // The flag is raised first so DataReceived does not consume the reply. Discarding
                // the input buffer drops stale bytes, so only data arriving after the write
                // counts.
                ReceiveEventFlag = true;
                port.DiscardInBuffer();
                port.Write(SendData, 0, SendData.Length);

                var waited = 0;
                var read = 0;
                // Polls once per millisecond, for up to Overtime checks, until the buffer holds at
                // least ReceiveData.Length bytes. With a 4-byte buffer and Overtime 100, it stops
                // at the first check that finds 4 bytes, or after 100 checks.
                while (waited++ < Overtime)
                {
                    if (port.BytesToRead >= ReceiveData.Length)
                        break;
                    Thread.Sleep(1);
                }

                // The read happens only when the whole expected length has arrived, so a short
                // reply returns 0 and -1 means the port was closed.
                if (port.BytesToRead >= ReceiveData.Length)
                    read = port.Read(ReceiveData, 0, ReceiveData.Length);

                ReceiveEventFlag = false;
                return read;
            }

            public void ErrorEvent(object sender, SerialErrorReceivedEventArgs e)
            {
                if (Error != null)
                    Error(sender, e);
            }

            public void DataReceived(object sender, SerialDataReceivedEventArgs e)
            {
                // While SendCommand is waiting, incoming bytes stay in the buffer for it;
                // otherwise everything buffered is read and handed to Received as one array.
                if (ReceiveEventFlag)
                    return;

                var data = new byte[port.BytesToRead];
                port.Read(data, 0, data.Length);
                if (Received != null)
                    Received(sender, new PortDataReciveEventArgs(data));
            }

            public bool IsOpen()
            {
                return port.IsOpen;
            }
        }
    }
}
