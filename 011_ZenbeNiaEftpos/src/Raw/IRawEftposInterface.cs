/*
 * Contract for a byte-level link: connect, disconnect, send raw bytes and raise DataReceived for
 * incoming bytes. It also creates, validates and saves its settings controls in a dynamic view.
 */
using System;
using System.Collections.Generic;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Dynamic;

namespace ZenbeNia.Eftpos.Raw
{
    public interface IRawEftposInterface
    {
        string Name { get; }
        bool IsConnected { get; }
        event Action<byte[]> DataReceived;
        void Connect();
        void Disconnect();
        void Send(byte[] bytes);

        IEnumerable<IViewControl> CreateControls(IDynamicView view);
        void Save(IEnumerable<IViewControl> controls);
        bool Validate(IViewControl viewControl, int index);
    }
}
