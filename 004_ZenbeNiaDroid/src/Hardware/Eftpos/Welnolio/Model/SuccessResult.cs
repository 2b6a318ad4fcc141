/*
 * Adapts a managed Action<Object> into a Java ISuccess callback object; Invoke passes the result
 * on, and does nothing if the delegate is null.
 */
using System;
using Com.Cydarex.Retail.Library.Api;
using Java.Lang;
using Object = Java.Lang.Object;

namespace ZenbeNia.Droid.Hardware.Eftpos.Welnolio.Model
{
    internal class SuccessResult : Object, ISuccess
    {
        private readonly Action<Object> _invoke;

        public SuccessResult(Action<Object> invoke)
        {
            _invoke = invoke;
        }

        public void Invoke(Object result)
        {
            _invoke?.Invoke(result);
        }
    }
}
