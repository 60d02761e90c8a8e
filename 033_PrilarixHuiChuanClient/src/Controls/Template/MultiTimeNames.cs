// Names the time-span picker (MultiTime) calls that no file holds, written from its calls: its log
// (Common.Common.Log.Error(text, exception: e)) and its texts (MainText.<key>). MainText is the client's
// resource table under its keys: like the hidden-string lookups, each key answers "#" and the key.
namespace Prilarix.HuiChuan.Client.Common
{
    internal static partial class Common
    {
        internal static class Log
        {
            internal static void Error(string message = null, System.Exception exception = null) => Prilarix.HuiChuan.Client.Log.Logger.Error(message, exception);
        }
    }
}

namespace Prilarix.HuiChuan.Client.Controls.Template
{
    internal static class MainText
    {
        internal static string CodeInfo_MultiTime_Init => "#CodeInfo_MultiTime_Init";
        internal static string CodeInfo_MultiTime_StartHour_SelectionChanged => "#CodeInfo_MultiTime_StartHour_SelectionChanged";
        internal static string CodeInfo_MultiTime_End_Hour_SelectionChanged => "#CodeInfo_MultiTime_End_Hour_SelectionChanged";
        internal static string CodeInfo_MultiTime_Del_Hour_Click => "#CodeInfo_MultiTime_Del_Hour_Click";
        internal static string CodeInfo_MultiTime_GetValue_ExceedTime => "#CodeInfo_MultiTime_GetValue_ExceedTime";
        internal static string LogText_MultiTime_GetValueExceptionError => "#LogText_MultiTime_GetValueExceptionError";
    }
}
