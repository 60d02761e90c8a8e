using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Control;

namespace Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Popups.GroupOcpc
{
    /// <summary>
    /// The level GroupOcpcControlNew.SetOcpcType is given (a choice: the default 1 it takes).
    /// </summary>
    internal enum EModelLevel
    {
        广告创意级别 = 1
    }

    /// <summary>
    /// The table kind GroupOcpcControlNew reads its conversions from; the value is a choice, the platform
    /// the other callers pass, which DBKeyHelper.GetTableIndex does not read.
    /// </summary>
    internal enum EBaiduFeedType
    {
        转化跟踪 = 9
    }

    /// <summary>
    /// The conversion reads GroupOcpcControlNew makes for its saved settings, as Group/GroupOcpcEditControl
    /// makes them through BaiduFeedDataService.
    /// </summary>
    internal static class SmartCreateOperationHelper
    {
        internal static List<JwComboBoxItem> GetConvertName(long accountId, int transType, int transFrom, int subject)
            => Prilarix.Baidu.Feed.Client.Controls.Group.BaiduFeedDataService.GetAppTransIntents(accountId, transType, transFrom, subject);

        internal static KeyValueItem GetConvertDeepTarget(long accountId, long? appTransId)
            => Prilarix.Baidu.Feed.Client.Controls.Group.BaiduFeedDataService.GetAppTransIntent(accountId, appTransId);
    }
}
