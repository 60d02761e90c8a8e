using System;

namespace QuaveNor
{
    /// <summary>
    /// Logger.Error with the exception alone, as 036 Download/DownloadMulti calls it: its message is the
    /// exception's own.
    /// </summary>
    internal partial class Logger
    {
        internal static void Error(Exception ex) => LogProvider.Error(ex.Message, ex);
    }
}
