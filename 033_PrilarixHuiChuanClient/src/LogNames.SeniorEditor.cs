// The log names the AutoEdit family calls (AutoEdit: HuiChuan.Helper.LogHelper; SeniorEditor/ModuleURLEdit:
// Log.Grasp with a LogDescritionDefine text), written from those calls in the form of LogNames.cs: they write
// to the client's shared logger. The log text is hidden: it answers the placeholder "#" + its key.
using System;
using log4net;

namespace Prilarix.HuiChuan.Helper
{
    internal static class LogHelper
    {
        internal static void Error(string message, Exception ex) => Prilarix.HuiChuan.Client.Log.Logger.Error(message, ex);
    }
}

namespace Prilarix.HuiChuan.Client
{
    internal static class LogDescritionDefine
    {
        internal static class iGangkouKangLog
        {
            internal static class WebModule
            {
                internal const string Web_URLEdit_ExecuteError = "#Web_URLEdit_ExecuteError";
            }

            // Target/TargetControl's tab-switch error text.
            internal static class BaseModule
            {
                internal const string Base_Control_CtaeteShowerError = "#Base_Control_CtaeteShowerError";
            }
        }
    }
}
