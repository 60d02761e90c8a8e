using System;
using Prilarix.HuiChuan.Common;

namespace Prilarix.HuiChuan.Client.Controls
{
    // Logger.WriteError (ModuleIdeaInterest, by a using alias: QuaveNor's and Prilarix.Control's Logger both stand
    // in its usings and neither writes errors): the client's error log, the code's name as the message.
    internal static class IdeaInterestLogger
    {
        internal static void WriteError(ErrorCode code, Exception ex) => LogHelper.Logger.Error(code.ToString(), ex);

        internal static void WriteError(string message, Exception ex) => LogHelper.Logger.Error(message, ex);

        internal static void WriteError(string message) => LogHelper.Logger.Error(message);
    }
}
