// Prilarix.Session.ContextService.Error(text, ex), as BatchAddManager logs a failed batch add: no
// part holds it, so it hands on to the client's LogHelper.
using System;

namespace Prilarix.Session
{
    internal static class ContextService
    {
        internal static void Error(string message, Exception ex) => Prilarix.Editor.BaiduSEM.Client.LogHelper.Error(message, ex);
    }
}
