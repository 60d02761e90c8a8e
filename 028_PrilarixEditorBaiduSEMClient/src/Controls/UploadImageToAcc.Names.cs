// UploadImageToAcc's names that no part holds, written from its calls: its log (SLog, handing on to the client's
// LogHelper) and Data.V3.Xiaolu.Constraint.SysError (the SDK's system-error text, ESystemError.SystemError).
using System;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    internal static class SLog
    {
        internal static void Error(string message, Exception ex) => LogHelper.Log.Error(message, ex);
    }
}

namespace Prilarix.Data.V3.Xiaolu
{
    internal static class Constraint
    {
        internal static string SysError => QuaveNor.EnumExtensions.ToDesc(QuaveNor.ESystemError.SystemError);
    }
}
