namespace WF.Plugin.Baidu.Util.Log.Controls.Report
{
    /// <summary>
    /// The log 028 Controls/Report/AccountReport writes its errors to, under the name it calls
    /// (WF.Plugin.Baidu.Util.Log.Controls.Report.AccountReport.Error): the client's log.
    /// </summary>
    internal static class AccountReport
    {
        internal static void Error(string message, System.Exception ex) => Prilarix.Editor.BaiduSEM.Client.Log.Error(message, ex);
    }
}
