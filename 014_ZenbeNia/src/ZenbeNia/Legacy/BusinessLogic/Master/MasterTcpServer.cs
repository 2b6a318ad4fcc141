/*
 * Runs the master side of the point-to-point protocol. Start opens a listener once and accepts
 * connections on a background thread. Each connection goes to the thread pool, where Serve reads
 * one message, passes it to Handle and writes exactly one reply before closing. Handle deals with
 * table messages itself. Other messages go to the sale-history, take-away and favourites handlers
 * in that order, and the first one that claims the message supplies the result. Exceptions from a
 * handler become reply frames. Failures while reading or writing are only logged.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Newtonsoft.Json;
using ZenbeNia.BusinessLogic.Master;
using ZenbeNia.Legacy.BusinessLogic.Logging;
using FrameType = RenviLor.MasterX.MasterMessageType;

namespace ZenbeNia.Legacy.BusinessLogic.Master
{
    /// <summary>
    /// The master point's side of MasterTcpClient: answers each client's message from the tables, sale history,
    /// take-away and favourites kept on this point.
    /// </summary>
    public static class MasterTcpServer
    {
        /// <summary>
        /// Set by the first Start, so later calls return without binding the port a second time.
        /// </summary>
        private static bool _started;

        public static void Start()
        {
            if (_started) return;
            _started = true;
            // IPAddress.Any accepts clients on every network interface of this point.
            var listener = new TcpListener(IPAddress.Any, MasterTcpClient.Port);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    // Blocks until a client connects. The loop never exits, and the thread is a
                    // background thread, so it does not keep the process alive.
                    var client = listener.AcceptTcpClient();
                    // Serving on a pool thread lets the loop go back to accepting while a slow
                    // client is answered.
                    ThreadPool.QueueUserWorkItem(_ => Serve(client));
                }
            }) { IsBackground = true, Name = "Master Listen Thread" }.Start();
        }

        private static void Serve(TcpClient client)
        {
            try
            {
                using (client)
                using (var stream = client.GetStream())
                {
                    stream.ReadTimeout = stream.WriteTimeout = MasterTcpClient.TimeoutMs;
                    var frame = RenviLor.MasterX.MasterMessage.ReadMessage(stream);
                    // The client closed before sending a header, so there is nothing to answer.
                    if (frame == null) return;
                    // Converted by numeric value from the MasterX frame type to this namespace's
                    // enum so Handle and the other handlers can switch on it.
                    var message = Tuple.Create((MasterMessageType)(int)frame.Item1, frame.Item2);
                    try
                    {
                        var handled = Handle(message, out var result);
                        // When no handler claims the message, result is still null, so
                        // NotSupported goes out with an empty body.
                        RenviLor.MasterX.MasterMessage.SendMessage(stream, (FrameType)(int)(handled ? MasterMessageType.Ok : MasterMessageType.NotSupported), result);
                    }
                    catch (Tables.TableLockedException ex)
                    {
                        // PointName is sent as data, so it is serialized to a JSON string, which
                        // the client deserializes back to a string.
                        RenviLor.MasterX.MasterMessage.SendMessage(stream, (FrameType)(int)MasterMessageType.TableLockedException, ex.PointName);
                    }
                    catch (Exception ex)
                    {
                        // The client receives this message as its MasterException text.
                        RenviLor.MasterX.MasterMessage.SendMessage(stream, (FrameType)(int)MasterMessageType.Exception, ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                // Reaches here for read timeouts, an EndOfStreamException from a message cut off
                // mid-way, and failures while writing the reply; no reply can be sent then.
                Log.Exception("Master connection", ex);
            }
        }

        /// <summary>
        /// Deserializes the body as the type the client sent for this message type.
        /// </summary>
        private static T Data<T>(Tuple<MasterMessageType, string> message) => JsonConvert.DeserializeObject<T>(message.Item2);

        private static bool Handle(Tuple<MasterMessageType, string> message, out object result)
        {
            // Stays null for messages that return nothing, such as Ping, SubmitTable and the
            // unlock calls.
            result = null;
            switch (message.Item1)
            {
                case MasterMessageType.Ping:
                    return true;
                case MasterMessageType.TableRecall:
                    // The client packs Recall's two arguments into one Tuple so they fit the
                    // single JSON body.
                    var recall = Data<Tuple<int, string>>(message);
                    result = TableMaster.Recall(recall.Item1, recall.Item2);
                    return true;
                case MasterMessageType.SubmitTable:
                    TableMaster.Submit(Data<Sale>(message));
                    return true;
                case MasterMessageType.GetTables:
                    result = TableMaster.Tables;
                    return true;
                case MasterMessageType.SwapTable:
                    var swap = Data<Tables.TableSwapMessageData>(message);
                    TableMaster.Swap(swap.From, swap.To);
                    return true;
                case MasterMessageType.CreateTempTable:
                    result = TableMaster.CreateTemporaryTable(Data<string>(message));
                    return true;
                case MasterMessageType.DeleteTemporaryTable:
                    TableMaster.DeleteTemporaryTable(Data<int>(message));
                    return true;
                case MasterMessageType.UnlockTable:
                    TableMaster.UnlockTable(Data<int>(message));
                    return true;
                case MasterMessageType.UnlockTables:
                    TableMaster.UnlockTables(Data<int[]>(message));
                    return true;
                case MasterMessageType.GetTableCheckIds:
                    result = TableMaster.GetTableCheckIds();
                    return true;
            }
            // Each handler returns false for types it does not know, and || stops at the first
            // that returns true. If none claims the message, the result is false.
            return SaleRecall.SaleHistoryMaster.Handle(message, out result)
                   || TakeAway.TakeAwayMessageHandler.Handle(message, out result)
                   || Favourites.FavouritesMessageHandler.Handle(message, out result);
        }
    }
}
