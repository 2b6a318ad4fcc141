/*
 * Pairs a display label with one callback, either synchronous or asynchronous. Each constructor
 * sets only one of Action and AsyncAction and leaves the other null, so callers must check which
 * one is present.
 */
using System;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Hardware;

namespace ZenbeNia.Public.AppLogic.Hardware
{
    public class EftposAdminFunction : IEftposAdminFunction
    {
        public string Label { get; }
        public Action Action { get; }
        public Func<Task> AsyncAction { get; }

        public EftposAdminFunction(string label, Action action)
        {
            Label = label;
            Action = action;
        }
        public EftposAdminFunction(string label, Func<Task> func)
        {
            Label = label;
            AsyncAction = func;
        }
    }
}
