/*
 * A static, settable InvokeAsync delegate of type AsyncAction, which is null until assigned.
 */
using System;


namespace ZenbeNia.Legacy.BusinessLogic
{
    public static class UiThread
    {
        public delegate void AsyncAction(string message, string failmessage, Action act, Action done, string cancelButton = null);
        public static UiThread.AsyncAction InvokeAsync { get; set; }



    }
}
