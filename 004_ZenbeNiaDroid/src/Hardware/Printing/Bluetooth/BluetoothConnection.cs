/*
 * Keeps one RFCOMM socket to a Bluetooth device and writes byte arrays to its output stream.
 * Connect opens the socket once, using the first UUID the device reports or the fixed profile
 * UUID. If Connect fails, it clears all state and rethrows. Send writes and flushes. When the
 * socket is missing, not connected, or a write throws an IO exception, Send calls Disconnect, then
 * Connect, then writes once more. Disconnect closes the stream and then the socket, logs any close
 * error and always resets the fields.
 */
using Android.Bluetooth;
using ZenbeNia.Public.AppLogic.Logging;
using System;
using System.IO;

namespace ZenbeNia.Droid.Hardware.Printing.Bluetooth
{
    public class BluetoothConnection
    {
        private readonly ILogger _log = LogManager.Get<BluetoothConnection>();
        private BluetoothSocket _socket;
        private Stream _stream;

        public BluetoothConnection(BluetoothDevice device)
        {
            Device = device;
        }

        public BluetoothDevice Device { get; set; }
        public bool Connected { get; private set; }

        // The standard SPP (Serial Port Profile) UUID is 00001101-0000-1000-8000-00805F9B34FB.
        public void Connect()
        {
            // This guard only checks for an existing socket, not whether it is still connected.
            // RetrySend calls Disconnect first so that this check does not skip the reconnect.
            if (_socket != null)
                return;

            _log.Debug("Connect");

            var uuids = Device.GetUuids();
            var uuid = uuids != null && uuids.Length > 0
                ? uuids[0].Uuid
                : Java.Util.UUID.FromString("00001101-0000-1000-8000-00805F9B34FB");

            try
            {
                _socket = Device.CreateInsecureRfcommSocketToServiceRecord(uuid);
                // If no socket is created, Connected stays false and no exception is raised.
                if (_socket != null)
                {
                    _socket.Connect();
                    _stream = _socket.OutputStream;
                    Connected = true;
                }
            }
            catch (Exception e)
            {
                _log.Exception("Connect", e);
                // Clearing the fields lets a later Connect try again, because the guard at the top
                // only tests _socket.
                _socket = null;
                _stream = null;
                Connected = false;
                throw;
            }
        }

        public void Send(byte[] bytes)
        {
            var socket = _socket;
            if (socket == null || !socket.IsConnected)
            {
                RetrySend(bytes);
                return;
            }

            try
            {
                _stream.Write(bytes, 0, bytes.Length);
                _stream.Flush();
            }
            catch (Java.IO.IOException)
            {
                // Either IO exception type leads to one reconnect and resend. Any other exception
                // goes to the caller unchanged.
                RetrySend(bytes);
            }
            catch (System.IO.IOException)
            {
                RetrySend(bytes);
            }
        }

        /// <summary>
        /// Nothing here is caught, so a failed reconnect or a second failed write reaches the
        /// caller of Send.
        /// </summary>
        private void RetrySend(byte[] bytes)
        {
            Disconnect();
            Connect();
            _stream.Write(bytes, 0, bytes.Length);
            _stream.Flush();
        }

        public void Disconnect()
        {
            // Each close error is logged and its field is still nulled, so Connect can start fresh
            // afterwards.
            if (_stream != null)
            {
                try
                {
                    _stream.Close();
                }
                catch (Exception e)
                {
                    _log.Exception("Stream Disconnect", e);
                }

                _stream = null;
            }

            if (_socket != null)
            {
                try
                {
                    _socket.Close();
                }
                catch (Exception e)
                {
                    _log.Exception("Socket Disconnect", e);
                }

                _socket = null;
            }

            Connected = false;
        }
    }
}
