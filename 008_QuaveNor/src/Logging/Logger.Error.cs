using System;

namespace QuaveNor
{
    /// <summary>
    /// Logger.Error as the Velsalix report downloads (008 Velsalix/Report, 047 SEM/Velsalix/Report)
    /// call it: a message and the exception, handed to LogProvider as QuaveNor.Common.Log does.
    /// </summary>
    internal partial class Logger
    {
        internal static void Error(string message, Exception ex) => LogProvider.Error(message, ex);
    }
}
