/*
 * Adapts a parameterless managed Action into a Java ISuccessWithoutResult callback; Invoke calls
 * it, and does nothing if the delegate is null.
 */
using System;
using Com.Cydarex.Retail.Library.Api;
using Java.Lang;
using Object = Java.Lang.Object;

namespace ZenbeNia.Droid.Hardware.Eftpos.Welnolio.Model
{
    internal class SuccessWithoutResult : Object, ISuccessWithoutResult
    {
        private readonly Action _invoke;

        public SuccessWithoutResult(Action invoke)
        {
            _invoke = invoke;
        }

        public void Invoke()
        {
            _invoke?.Invoke();
        }
    }
}
