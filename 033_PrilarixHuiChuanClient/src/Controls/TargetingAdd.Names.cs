// The names TargetingAdd and Target/TargetControl call that no built file holds: their
// logs and message box (handing on to the client's shared logger and JwMessageBox) and TargetControl's tab headers.
using log4net;
using Prilarix.Control;

namespace Prilarix.HuiChuan.Client
{
    // Log4.AddLogErrorFormat (TargetingAdd): the shared logger's ErrorFormat.
    internal static class Log4
    {
        internal static void AddLogErrorFormat(string format, params object[] args) => Log.Logger.ErrorFormat(format, args);
    }

    // GlobalUtils.ShowBox(text, title) (TargetingAdd): a JwMessageBox.
    internal static class GlobalUtils
    {
        internal static System.Windows.MessageBoxResult ShowBox(string aText, string aTitle) => JwMessageBox.Show(aText, aTitle);
    }
}

namespace Prilarix.HuiChuan.Client.Common
{
    // The headers of Target/TargetControl's two tabs, which its code-behind compares to tell them apart. Values chosen:
    // the code shows none; FastAdd.BatchModify's names for the two kinds of targeting (自定义, 定向包).
    public static class CommonDefind
    {
        public const string Target_Standing = "自定义";
        public const string Target_Package = "定向包";
    }
}
