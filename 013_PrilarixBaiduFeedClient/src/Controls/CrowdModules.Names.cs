using System;
using log4net;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    // ModuleCrowdPackageNew's log caption (LogType.ERROR.GetDesc()): the kind's name.
    internal enum LogType
    {
        ERROR
    }

    internal static class LogTypeExtensions
    {
        internal static string GetDesc(this LogType aType) => aType.ToString();

        // ModuleCrowdPackageNew logs through this.Error(caption, ex): the client's log.
        internal static void Error(this UserControlPopup popup, string message, Exception ex) => Client.Log.Error(message, ex);
    }

    // ShopCrowdModel: AppManager.Logger, the client's log.
    internal static class AppManager
    {
        internal static ILog Logger => Client.Log.Create();
    }

    public partial class TargetCreateControl
    {
        /// <summary>
        /// TargetControl's name for the placement (flow) types that decide which sections SetValue restores.
        /// </summary>
        internal void SetFilterType(int[] filterType) => SetFtype(filterType);
    }

    public partial class TargetPackageControl
    {
        /// <summary>
        /// TargetControl hands on the account, package, subject and allowed placement types to the package picker.
        /// </summary>
        internal void SetTargetedPackage(long aAccId, int aPid, int aSubject, System.Collections.Generic.List<int> aFilterList)
        {
            mAccId = aAccId;
            TargetPackage.Preset(aAccId, aPid, aSubject, aFilterList);
        }
    }
}

namespace Prilarix.Baidu.Feed.Client.Controls.Common
{
    // TargetCreateControl: Common.Logger, the client's log.
    internal static class Logger
    {
        internal static void Error(string message, Exception ex) => Client.Log.Error(message, ex);
    }
}
