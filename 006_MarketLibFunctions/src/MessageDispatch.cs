/*
 * Passes user messages to the handlers subscribed to the static events. With no subscriber,
 * ShowMessage does nothing.
 */
using System;

namespace Market.Lib.Functions
{
    public static class MessageDispatch
    {
        static public event System.Action<string> OnShowMessage;
        static public event System.Action<string, System.Exception> OnErroMessage;

        public static void ShowMessage(string msg)
        {
            if (MessageDispatch.OnShowMessage != null)
                MessageDispatch.OnShowMessage(msg);
        }

        public static void ErrorMessage(string msg, System.Exception e = null)
        {
            // With no error handler, errors fall back to ShowMessage, with the exception message
            // appended on a new line.
            if (MessageDispatch.OnErroMessage != null)
                MessageDispatch.OnErroMessage(msg, e);
            else
                ShowMessage(msg + (e != null ? ("\r\n" + e.Message) : ""));
        }
    }
}
