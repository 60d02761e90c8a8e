using System;

// JW.Log.Log.Error (033 BatchAddStrategyList's copy): the client's log under that name.
namespace JW.Log
{
    internal static class Log
    {
        internal static void Error(string message, Exception ex) => Prilarix.HuiChuan.Client.Log.Logger.Error(message, ex);
    }
}
