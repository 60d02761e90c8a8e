using System;
using System.Windows;
using Prilarix.Baidu.Feed.Client.Controls.Progress;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary> The names of the progress popups' clicks (013 ReportMaterialControl's export). </summary>
    public enum GuidEnum
    {
        CustomProgress_ClickName
    }

    /// <summary> The log 013 ReportMaterialControl writes its errors to: the client's log. </summary>
    internal static class Logrecord
    {
        internal static void Error(string message, Exception ex) => LogHelper.Log.Error(message, ex);
    }
}

namespace ClientHelpers
{
    internal partial class ClientHelper
    {
        /// <summary>
        /// The form 013 ReportMaterialControl writes its export file in: the work runs under the
        /// progress popup, as ShowWorkProgress runs it; the click's name is not shown.
        /// </summary>
        internal static void BuildFileProgressClick(string title, Prilarix.Baidu.Feed.Client.Controls.GuidEnum clickName, Action<CustomProgress> action, Window owner)
        {
            ShowWorkProgress(title, string.Empty, action, owner);
        }
    }
}
