namespace Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Popups.AddGroups
{
    using log4net;

    /// <summary>
    /// Written from its caller (013 SmartCreate RightGuideTree, which logs as
    /// LogManager.Instance.Logger.Error(method, ex)): the client's logger (Client.Log).
    /// </summary>
    internal sealed class LogManager
    {
        internal static readonly LogManager Instance = new LogManager();

        internal ILog Logger => Prilarix.Baidu.Feed.Client.Log.Default;

        // 013 AddGroup's form (LogManager.GetLogger(name)): log4net's named logger.
        internal static ILog GetLogger(string name) => log4net.LogManager.GetLogger(name);
    }
}

namespace Prilarix.SDKV3
{
    using log4net;

    /// <summary>
    /// Written from its caller (013 SmartCreateDynamic: JwLogHelper.Instance.Error(text, ex)): the
    /// Baidu feed client's logger (Client.Log).
    /// </summary>
    internal static class JwLogHelper
    {
        internal static ILog Instance => Prilarix.Baidu.Feed.Client.Log.Default;
    }
}

namespace Prilarix.Baidu.Feed.Client.Controls.BatchAdd
{
    using System.Collections.Generic;
    using Prilarix.Common;

    /// <summary>
    /// Written from its caller (013 BatchAddRule: the account list of its account picker): the
    /// client's account items (FeedDataHelper.GetAccountItems).
    /// </summary>
    internal static class UserGroupCommonOper
    {
        internal static List<KeyValueItem> GetAccounts(bool bAllStatus) => global::FeedHelpers.FeedDataHelper.GetAccountItems(bAllStatus);
    }
}

namespace Prilarix.Baidu.Feed.V3.DataModels
{
    /// <summary>
    /// Written from its caller (013 SmartCreate IdeaMportModel): the product key the smart-create idea
    /// templates are stored under in the user settings (Ellanix DataMethods.Get/SetSmartCreatIdeaTempEvent).
    /// </summary>
    public static class UserSystem
    {
        public static class ControlType
        {
            // value chosen: 304, the key AddIdea stores and reads the same templates under.
            public const int ellanixSmartEventReference = 304;
        }
    }
}
