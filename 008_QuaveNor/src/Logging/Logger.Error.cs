using System;

namespace QuaveNor
{
    /// <summary>
    /// Logger.Error as the Velsalix report downloads (008 Velsalix/Report, 047 SEM/Velsalix/Report)
    /// call it: a message and the exception, written to the library's log.
    /// </summary>
    internal partial class Logger
    {
        internal static void Error(string message, Exception ex)
        {
            Log?.Error(message, ex);
        }
    }
}
