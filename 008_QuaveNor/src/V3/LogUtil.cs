using System;

namespace QuaveNor.V3.Log
{
    /// <summary>
    /// The form 013 AudienceltemAdd logs its failures by (SDK.V3.Log.LogUtil.Error(text, ex)): the library's log.
    /// </summary>
    public static class LogUtil
    {
        public static void Error(string message, Exception ex) => LogProvider.Error(message, ex);
    }
}
