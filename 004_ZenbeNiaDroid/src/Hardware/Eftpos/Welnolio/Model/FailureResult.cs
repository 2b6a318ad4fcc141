/*
 * Adapts a managed Action<Object> into a Java IFailure callback object; Invoke passes the result
 * on, and does nothing if the delegate is null.
 */
using System;
using Com.Cydarex.Retail.Library.Api;
using Java.Lang;
using Object = Java.Lang.Object;

namespace ZenbeNia.Droid.Hardware.Eftpos.Welnolio.Model
{
    internal class FailureResult : Object, IFailure
    {
        private readonly Action<Object> _invoke;

        public FailureResult(Action<Object> invoke)
        {
            _invoke = invoke;
        }

        public void Invoke(Object result)
        {
            _invoke?.Invoke(result);
        }
    }
}
