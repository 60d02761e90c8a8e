// Names the smart-create popups call that no part holds, written from their callers.
using System;
using log4net;

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate
{
    // AppTarget's log (AppClass.Log): the client's shared logger.
    internal static class AppClass
    {
        internal static ILog Log => Prilarix.HuiChuan.Client.Log.Logger;
    }

    // UrlTarget's CSV export dialog: the extension and filter of a CSV file.
    internal static class FileConst
    {
        internal const string FileType_CSV = ".csv";
        internal const string FileFilter_CSV = "CSV|*.csv";
    }

    // AddPlan's deep-conversion strategy: the ROI-improvement strategy shows the ROI box. No value is shown in the
    // code: 1, the first strategy after none (a choice).
    internal enum DeepConvertStrategy
    {
        改善ROI优化 = 1
    }

    // AddPlan's schedule: the value of an hour the plan runs in when no grid is given (every hour selected);
    // no value shown: 1, as a ticked cell (a choice).
    internal enum EHour
    {
        unselected = 0,
        selected = 1
    }

    public partial class UrlTarget
    {
        // Runs the action on the popup's own thread (the worker's results and messages).
        private void InvokeEx(Action action) => Dispatcher.Invoke(action);
    }
}

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate
{
    public partial class TargetingSelect
    {
        // GetPlatformStr's resource keys (the targeting's Platform text). No values are shown in the code: each
        // key's own name (a choice).
        private static class EPlatform
        {
            internal const string Baidu = nameof(Baidu);
            internal const string Feed = nameof(Feed);
            internal const string Mediav = nameof(Mediav);
            internal const string RedPack = nameof(RedPack);
            internal const string RDT = nameof(RDT);
            internal const string TXFeed = nameof(TXFeed);
        }
    }
}

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate
{
    // SmartCreateObjectiveDetails' app lists: the account's Android apps (by name), an app's channel packages and the
    // account's iOS apps, as the client's app helper reads them.
    internal static class AppListHelper
    {
        internal static System.Collections.Generic.List<Prilarix.Common.KeyValueItem> GetApp(long accountId, string appName) => HuiChuanClientData.HuiChuanClientQueries.GetAndroidApps(accountId, appName);
        internal static System.Collections.Generic.List<Prilarix.Common.KeyValueItem> GetApp(long accountId, long appId) => HuiChuanClientData.HuiChuanClientQueries.GetAndroidChannelPackages(accountId, appId);
        internal static System.Collections.Generic.List<Prilarix.Common.KeyValueItem> IosAppList(long accountId) => HuiChuanClientData.HuiChuanClientQueries.GetIosApps(accountId);
    }
}

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate
{
    internal static class IndustryNameExtensions
    {
        // SmartCreateMaterialMatch's label-template import shows a template's industries (IdeaItemize, industry ids) by
        // name: read from the creative industry tree, which every account's database holds alike, through the first
        // signed account; the ids themselves when there is none or an id is not a number.
        internal static string[] ToNames(this string[] industryIds)
        {
            if (industryIds == null || industryIds.Length == 0) return new string[0];
            var ids = new System.Collections.Generic.List<int>();
            foreach (string id in industryIds)
            {
                if (!int.TryParse(id, out int value)) return industryIds;
                ids.Add(value);
            }
            var account = AppConfig.AccountList?.Count > 0 ? AppConfig.AccountList[0] : null;
            if (account == null) return industryIds;
            var names = IdeaAccountData.Instance.GetIndustryNames(account.Aid, ids.ToArray());
            return names == null || names.Count == 0 ? industryIds : names.ToArray();
        }
    }
}

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate
{
    // IdeaAccountData.Instance (PreviewItemData): an account's creative logo for a preview row (one of the logos kept in
    // its database, at random: id and address) and the names of the creative industries it picked.
    internal sealed class IdeaAccountData
    {
        internal static readonly IdeaAccountData Instance = new IdeaAccountData();
        private readonly Random random = new Random();

        internal Prilarix.Common.KeyValueItem GetRandomLogo(long accId)
        {
            var logo = Prilarix.Data.V3.HuiChuan.MaterialMcLogo;
            var rows = new System.Collections.Generic.List<Prilarix.Data.V3.DataReaderItem>(
                logo.Select(logo.LogoId, logo.LogoUrl).ExecuteDataReader(Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(accId)).Read());
            if (rows.Count == 0) return null;
            var row = rows[random.Next(rows.Count)];
            return new Prilarix.Common.KeyValueItem { Key = Prilarix.Common.MyConvert.ToString(row[logo.LogoId]), Value = Prilarix.Common.MyConvert.ToString(row[logo.LogoUrl]) };
        }

        // The industry tree's names of the given ids (as HcMaterialHelper.GetIndustryNames reads them; that file is not built).
        internal System.Collections.Generic.List<string> GetIndustryNames(long accId, int[] industryIds)
        {
            if (industryIds == null || industryIds.Length == 0) return null;
            var tree = Prilarix.Data.V3.HuiChuan.MaterialCreativeIndustryTree;
            var cmd = tree.Select(tree.Name);
            cmd.WhereBuilder = tree.Id == industryIds;
            var result = new System.Collections.Generic.List<string>();
            foreach (Prilarix.Data.V3.DataReaderItem item in cmd.ExecuteDataReader(Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(accId)).Read())
            {
                result.Add((string)item[tree.Name]);
            }
            return result;
        }
    }
}
