using Prilarix.Common;
using QuaveNor;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using AppItem = QuaveNor.Baidu.Feed.Model.AppItem;
using Search = QuaveNor.Baidu.Feed.Search;

namespace Prilarix.Baidu.Feed.Client.Common
{
    /// <summary>
    /// The readings ExportHelper.SmartImport (ExportHelper.SmartImportFile) turns a row's texts with: the plan's
    /// hand on to the readings ExportHelper.FastAdd/.Plan give under their names; a group's texts are
    /// looked up by description in the BaiduFeedEnum tables (a text no table holds is dropped);
    /// GetApp is moved word for word from ExportHelper.AppInfo, which stays out.
    /// </summary>
    public partial class ExportHelper
    {
        private static int? ParseBgtctltype(string a) => GetBgtctltype(a);
        private static void SplitPromoteTime(string a, out DateTime? start, out DateTime? end) => GetProgramtime(a, out start, out end);
        private static QuaveNor.Model.PlanSchedule[] ParseSchedule(string a) => GetSchedule(a);
        private static bool? ParsePause(string a) => GetPause(a);
        private static int? GetSubjectValue(ESubject a) => GetSubject(a);

        private static readonly string[] UnlimitedTexts = { "不限", "不限定", "全部", "无上限" };
        private static readonly char[] ItemSeparators = { '|', ',', ';', '，', '；' };

        /// <summary>The code of a text in a BaiduFeedEnum table (case ignored); null for an empty or unlimited text or one the table lacks.</summary>
        private static int? FeedCode(QuaveNor.BaiduFeedEnum table, string text)
        {
            if (string.IsNullOrWhiteSpace(text) || UnlimitedTexts.Contains(text.Trim()))
                return null;
            var item = QuaveNor.BaiduFeedEnumManager.GetSource(table)?.Find(m => string.Equals(m.name, text.Trim(), StringComparison.OrdinalIgnoreCase));
            return item?.code;
        }

        /// <summary>The codes of a list of texts in a BaiduFeedEnum table; null when none is found.</summary>
        private static string[] FeedCodes(QuaveNor.BaiduFeedEnum table, string text)
        {
            var codes = SplitItems(text).Select(t => FeedCode(table, t)).Where(c => c.HasValue).Select(c => c.Value.ToString()).ToArray();
            return codes.Length == 0 ? null : codes;
        }

        private static string[] SplitItems(string text)
        {
            if (string.IsNullOrWhiteSpace(text) || UnlimitedTexts.Contains(text.Trim()))
                return new string[0];
            return text.Split(ItemSeparators, StringSplitOptions.RemoveEmptyEntries).Select(t => t.Trim()).Where(t => t.Length > 0).ToArray();
        }

        private static int[] ParseDeliveryType(string a)
        {
            var codes = FeedCodes(QuaveNor.BaiduFeedEnum.FTypes, a);
            return codes?.Select(c => int.Parse(c)).ToArray();
        }

        /// <summary>The bid type whose name BidtypeToChinese gives (1 click, 2 exposure, 3 conversion).</summary>
        private static int? ParseBidtype(string a)
        {
            for (int bidtype = 1; bidtype <= 3; bidtype++)
            {
                if (BidtypeToChinese(bidtype) == a)
                    return bidtype;
            }
            return FeedCode(QuaveNor.BaiduFeedEnum.GroupBidType, a);
        }

        private static int? ParsePayMode(string a) => FeedCode(QuaveNor.BaiduFeedEnum.OcpcPayMode, a);

        // A choice: any text but an empty one or "否" turns deep conversion optimisation on.
        private static bool? ParseOptimizeDeepTrans(string a) => string.IsNullOrWhiteSpace(a) ? null : !"否".Equals(a.Trim());

        private static string[] ParseRegion(string a) => FeedCodes(QuaveNor.BaiduFeedEnum.Region, a);

        /// <summary>The age codes of the texts ConstAge names; a "from-to" text that is not one of them is the custom age.</summary>
        private static string[] ParseAge(string a, out string customAge)
        {
            customAge = null;
            var codes = new List<string>();
            foreach (var text in SplitItems(a))
            {
                var code = FeedCode(QuaveNor.BaiduFeedEnum.Age, text);
                if (code.HasValue)
                    codes.Add(code.Value.ToString());
                else if (text.Contains("-"))
                    customAge = text;
            }
            return codes.Count == 0 ? null : codes.ToArray();
        }

        private static int? ParseSex(string a) => FeedCode(QuaveNor.BaiduFeedEnum.Sex, a);
        private static string[] ParseLifeStage(string a) => FeedCodes(QuaveNor.BaiduFeedEnum.LifeStage, a);
        private static string[] ParseEducation(string a) => FeedCodes(QuaveNor.BaiduFeedEnum.Education, a);

        /// <summary>The interest ids of the row, as the import file lists them.</summary>
        private static string[] ParseNewInterests(string a)
        {
            var items = SplitItems(a);
            return items.Length == 0 ? null : items;
        }

        private static string[] ParseKeywords(string a) => string.IsNullOrEmpty(a) ? null : a.Split('|');

        /// <summary>The crowd ids of the row, as the import file lists them.</summary>
        private static string[] ParseCrowd(long a, string b)
        {
            var items = SplitItems(b);
            return items.Length == 0 ? null : items;
        }

        private static int? ParseExcludeTrans(string a) => FeedCode(QuaveNor.BaiduFeedEnum.ExcludeTrans, a);
        private static int? ParseExcludeTransFilterTime(string a) => FeedCode(QuaveNor.BaiduFeedEnum.ExcludeTransFilterTime, a);
        private static string[] ParseDevice(string a) => FeedCodes(QuaveNor.BaiduFeedEnum.Device, a);
        private static string[] ParseIosVersion(string a) => FeedCodes(QuaveNor.BaiduFeedEnum.IosVersion, a);
        private static string[] ParseAndroidVersion(string a) => FeedCodes(QuaveNor.BaiduFeedEnum.AndroidVersion, a);
        private static QuaveNor.Baidu.Feed.Model.App ParseApp(long a, string b) => GetApp(a, b);
        private static int? ParseNetwork(string a) => FeedCode(QuaveNor.BaiduFeedEnum.Net, a);

        /// <summary>
        /// 获取App
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="app"></param>
        /// <returns></returns>
        private static QuaveNor.Baidu.Feed.Model.App GetApp(long accountId, string app)
        {
            // An empty value means no app targeting and returns null, which is distinct from the
            // None marker handled below.
            if (string.IsNullOrEmpty(app))
            {
                return null;
            }

            QuaveNor.Baidu.Feed.Model.App item_App = new QuaveNor.Baidu.Feed.Model.App();
            // Empty arrays rather than null, so callers can read Behavior and List even when
            // nothing matched.
            item_App.Behavior = new int[] { };
            item_App.List = new AppItem[] { };

            if (StringResources.None.Equals(app))
            {
                item_App.Type = "no";
            }
            else
            {
                // Expected text form is "package type;behavior;name;name...", so names start at
                // index 2 and at least one name is required.
                string[] ary = app.Split(';');
                if (ary.Length < 3)
                {
                    return null;
                }
                // Behavior codes are 2 for 主动行为 and 4 for 主动搜索; any other label leaves Behavior
                // empty.
                if ("主动行为".Equals(ary[1]))
                {
                    item_App.Behavior = new int[] { 2 };
                }
                else if ("主动搜索".Equals(ary[1]))
                {
                    item_App.Behavior = new int[] { 4 };
                }
                List<AppItem> target = new List<AppItem>();
                if ("行为兴趣包".Equals(ary[0]))
                {
                    item_App.Type = "user_interest";

                    // Builds the interest lookup from the enum source; level-1 entries have no
                    // parent.
                    var kws = new List<KeyValueUnionItem>();
                    var dsp = BaiduFeedEnumManager.GetSource(BaiduFeedClassifyEnum.KS_USER_INTEREST);
                    foreach (var item in dsp)
                    {
                        var kw = new KeyValueUnionItem();
                        kw.Key = item.Key.ToString();
                        kw.Value = item.Value.desc;
                        if (item.Value.level != 1)
                        {
                            kw.Parent = item.Value.pId.ToString();
                        }
                        kws.Add(kw);
                    }
                    for (int i = 2; i < ary.Length; i++)
                    {
                        // Matches by display label, taking the first entry with that text; names
                        // not found are dropped without notice.
                        var kw = kws.Find(o => o.Value.Equals(ary[i]));
                        if (kw != null)
                        {
                            target.Add(new AppItem { Id = kw.Key, Name = kw.Value });
                        }
                    }
                }
                else if ("独立流量包".Equals(ary[0]))
                {
                    item_App.Type = "independent";

                    for (int i = 2; i < ary.Length; i++)
                    {
                        // Each app name is resolved through a search call per name, keeping only
                        // the first result; names with no result are dropped.
                        var items = Search.GetAppInfo(accountId, ary[i], 0);
                        if (items.Datas != null && items.Datas.Length > 0)
                        {
                            target.Add(new AppItem { Id = items.Datas[0].id, Name = items.Datas[0].name, OsType = items.Datas[0].osType });
                        }
                    }
                }
                // List stays the empty array when no name resolved.
                if (target.Count > 0)
                {
                    item_App.List = target.ToArray();
                }
            }

            return item_App;
        }
    }

    /// <summary>
    /// The hidden text GetApp compares an app targeting cell with for "no app targeting": like the
    /// project's hidden-string lookups it answers a placeholder ("#" and its key).
    /// </summary>
    internal static class StringResources
    {
        internal static readonly string None = "#None";
    }
}
