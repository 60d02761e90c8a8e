/*
 * Downloads feed report files and maps their CSV rows into typed report models for ideas, search
 * words, auto creatives, auto ideas and hourly account, group, plan and idea data. Each public
 * method builds a row mapper that reads columns from a CsvItems row. It then passes that mapper, a
 * zip code constant and a file name constant to Report, along with the time unit and progress
 * objects. Most mappers go through ReadReportItem, whose callback fills only the fields specific
 * to that report; OcpcPayCost builds its rows directly. Searchword alone has extra steps: it
 * numbers unkeyed search rows, may fetch a second daily report, and schedules per-date progress
 * children.
 */
using System;
using System.Linq;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Feed.Lanmenia.Model.Download;
using QuaveNor.Feed.Lanmenia.Model.Resurlt;
using Prilarix.Common;
using System.Collections.Generic;
using QuaveNor.Interface;

namespace QuaveNor.Feed.Lanmenia
{
    public partial class Download : BasicApi, Interface.IDownload, ISyncDownload
    {
        /// <summary>
        /// Idea style and objective type are copied as raw column strings, while the auto creative
        /// and auto idea mappers convert the style through ParseIdeaStyle.
        /// </summary>
        public CommonResult Idea(DateTime date, Auth auth, Common.Dates.TimeUnit timeUnit = Common.Dates.TimeUnit.Day, Common.ProgressGroup progressGroup = null, Common.IProgress progress = null)
        {
            Func<CsvItems, IdeaReport> action = head => ReadReportItem<IdeaReport>(head, d =>
            {
                d.GroupId = (long)head["eGroupId"];
                d.PlanId = (long)head["ePlanId"];
                d.IdeaId = (long)head["eIdeaId"];
                d.IdeaTitle = (string)head["点击触发/广告创意名称"];
                d.IdeaStyle = (string)head["广告样式"];
                d.objectiveType = (string)head["营销目标"];
            });
            return Report(date, auth, Common.Core.Constant.ZipCode.IDEA, Common.Core.Constant.FileName.IDEA, action, timeUnit, progressGroup, progress);
        }

        /// <summary>
        /// Always requested at daily granularity. AccountId comes from auth, not from the file, and
        /// the row date is parsed from its column text by ParseDate.
        /// </summary>
        public CommonResult OcpcPayCost(DateTime date, Auth auth, Common.ProgressGroup progressGroup = null, Common.IProgress progress = null)
        {
            Func<CsvItems, OcpcPayCostReport> action = d =>
            {
                return new OcpcPayCostReport()
                {
                    Date = ParseDate((string)d["日期"]),
                    AccountId = auth.AccountId,
                    PaidConsume = (double)d["付费消费"],
                };
            };
            var result = Report(date, auth, Common.Core.Constant.ZipCode.OCPC_PAY_COST, Common.Core.Constant.FileName.OCPC_PAY_COST, action, Common.Dates.TimeUnit.Day, progressGroup: progressGroup, progress: progress);
            return result;
        }

        public Model.CommonResult Searchword(DateTime date, Auth auth, int pageIndex, Prilarix.Common.Dates.TimeUnit timeUnit = Common.Dates.TimeUnit.Day, Prilarix.Common.ProgressGroup progressGroup = null, IProgress progress = null)
        {
            // A null progressGroup is replaced by a new group that is also assigned back to
            // progressGroup, so the later CreateChild and ToArray calls never see null. progress2
            // is the same object, attached under the caller's progress when one is given.
            var progress2 = progressGroup == null ? progressGroup = new ProgressGroup() : progressGroup;
            if (progress != null)
                progress.AddChild(progress2);

            // Counts occurrences of each row key. The action closure captures it, so counts carry
            // across every row of both Report calls made by one Searchword call.
            var md5Dic = new Dictionary<string, int>();
            Func<CsvItems, SearchwordReport> action = head =>
            {
                var item = ReadReportItem<SearchwordReport>(head, d =>
                {
                    var adTitle = (string)head["推广单元名称"];
                    // A null unit name leaves arrs null and both title parts empty.
                    var arrs = adTitle?.Split(' ');
                    string t1 = string.Empty, t2 = string.Empty;
                    if (arrs != null)
                    {
                        // For "a b c d", t1 becomes "a" and the loop below joins the middle words
                        // without spaces into t2 = "bc"; the last word is dropped. With only one
                        // or two words, t2 stays empty.
                        if ((arrs?.Length >= 1)) t1 = arrs[0];
                        if ((arrs?.Length >= 3))
                        {
                            for (var i = 1; i < arrs.Length - 1; i++)
                                t2 += (arrs[i]);
                        }
                    }
                    d.GroupId = (long)head["eGroupId"];
                    d.GroupName = (string)head["推广单元"];
                    d.PlanId = (long)head["ePlanId"];
                    d.PlanName = (string)head["计划"];
                    d.IdeaId = (long)head["eIdeaId"];
                    d.IdeaTitle = t1;
                    d.IdeaDesc1 = t2;
                    d.KeywordId = (long)head[Field.RealKeywordId];
                    d.Keyword = (string)head[Field.Keyword];
                    d.Searchword = (string)head[Field.Searchword.Chinese];
                    d.MatchType = (string)head[Field.MatchType.Chinese];
                    d.PlanStatus = (string)head["推广计划状态"];
                }, true);
                // Rows whose keyword id is -1 are renamed so that otherwise identical rows stay
                // distinguishable. The Date read here is not assigned in this callback, so it
                // comes from ReadReportItem.
                if (item.KeywordId == -1)
                {
                    // An empty search word is first replaced by a fixed placeholder, so that such
                    // rows share one key.
                    if (string.IsNullOrEmpty(item.Searchword))
                        item.Searchword = "泛投";
                    // The key is the MD5 of date, idea id, keyword id, search word and match type,
                    // joined by underscores, with the date in its default string form.
                    var md5 = Prilarix.Common.MyMD5.Encrypt(string.Format("{0}_{1}_{2}_{3}_{4}", item.Date, item.IdeaId, item.KeywordId, item.Searchword, item.MatchType));
                    if (md5Dic.ContainsKey(md5)) md5Dic[md5] += 1;
                    else md5Dic[md5] = 1;
                    // Two matching rows on the same day get suffixes starting with 1 and 2, each
                    // followed by a fixed text and the date as yyyyMMdd.
                    item.Searchword += (md5Dic[md5].ToString() + "号转化用户" + item.Date.ToString("yyyyMMdd"));
                }
                return item;
            };

            // This child is created before the download and ended as success as soon as Report
            // returns, whatever result.Code is.
            var progress3 = progressGroup.CreateChild(1, "详情报表下载成功");
            // Only the group is passed here; the caller's progress is linked through progress2
            // above instead.
            var result = Report(date, auth, Common.Core.Constant.ZipCode.KEYWORD, Common.Core.Constant.FileName.SEARCHWORD, action, timeUnit, progressGroup: progressGroup);
            progress3.EndToSuccess();

            if (result.Code == 0)
            {
                CommonResult result2;
                // A daily request reuses the first result. For any other unit, the same report is
                // fetched again at daily granularity with the same action and no progress objects,
                // so md5Dic keeps counting from the first pass.
                if (timeUnit == Common.Dates.TimeUnit.Day)
                    result2 = result;
                else
                    result2 = Report(date, auth, Common.Core.Constant.ZipCode.KEYWORD, Common.Core.Constant.FileName.SEARCHWORD, action, Common.Dates.TimeUnit.Day);

                // When the daily fetch fails, its result is returned in place of the first one.
                if (result2.Code == 0)
                {
                    var list = (result2 as Common.IReportResult);
                    var tProgress = new List<IProgress>();
                    // One child is added per item of the first result, in order, until pageIndex
                    // children exist. Each child is sized by the daily result's Total. With
                    // pageIndex 2 and five items, only the first two dates get children; with
                    // pageIndex 0, none do.
                    foreach (var item in (result as Common.IReportResult).List)
                    {
                        if (tProgress.Count < pageIndex)
                            tProgress.Add(progressGroup.CreateChild(list.Total, item.Date.ToString("yyyy-MM-dd") + "转化路径报表下载成功"));
                    }

                    // The new children are started asynchronously first. Run is then called on a
                    // snapshot of every child of the group, which includes progress3 and the
                    // children just started.
                    foreach (var child in tProgress)
                        child.RunAsync();
                    foreach (var child in progressGroup.ToArray())
                        child.Run();
                }
                else
                    return result2;
            }

            // The result at the requested time unit is returned, not the daily one, even when both
            // were fetched.
            return result;
        }

        public CommonResult AutoCreative(DateTime date, Auth auth, Common.Dates.TimeUnit timeUnit = Prilarix.Common.Dates.TimeUnit.Day, Prilarix.Common.ProgressGroup progressGroup = null, Common.IProgress progress = null)
        {
            // Maps group, plan and material ids, and converts the ad style text through
            // ParseIdeaStyle.
            Func<CsvItems, AutoCreativeReport> action = head => ReadReportItem<AutoCreativeReport>(head, d =>
            {
                d.GroupId = (long)head["eGroupId"];
                d.PlanId = (long)head["ePlanId"];
                d.MaterialId = (long)head["eMaterialId"];
                d.IdeaStyle = ParseIdeaStyle((string)head["广告样式"]);
            });
            return Report(date, auth, Common.Core.Constant.ZipCode.AUTO_CREATIVE, Common.Core.Constant.FileName.AUTO_CREATIVE, action, timeUnit, progressGroup, progress);
        }

        public CommonResult AutoCreativeHour(DateTime date, Auth auth, Common.Dates.TimeUnit timeUnit = Common.Dates.TimeUnit.Day, Prilarix.Common.ProgressGroup progressGroup = null, Common.IProgress progress = null)
        {
            // Same fields as AutoCreative plus the hour, but read from the hourly auto creative
            // file.
            Func<CsvItems, AutoCreativeHourReport> action = head => ReadReportItem<AutoCreativeHourReport>(head, d =>
            {
                var h = (string)head["时段"];
                // The hour is the text before the first colon, so "09:00" gives 9 via
                // MyConvert.ToInt. A value without a colon makes IndexOf return -1 and Substring
                // throw.
                d.Hour = MyConvert.ToInt(h.Substring(0, h.IndexOf(':')));
                d.GroupId = (long)head["eGroupId"];
                d.PlanId = (long)head["ePlanId"];
                d.MaterialId = (long)head["eMaterialId"];
                d.IdeaStyle = ParseIdeaStyle((string)head["广告样式"]);
            });
            return Report(date, auth, Common.Core.Constant.ZipCode.AUTO_CREATIVE_HOUR, Common.Core.Constant.FileName.AUTO_CREATIVE_HOUR, action, timeUnit, progressGroup, progress);
        }

        public CommonResult AutoIdea(DateTime date, Auth auth, Common.Dates.TimeUnit timeUnit = Common.Dates.TimeUnit.Day, Common.ProgressGroup progressGroup = null, Common.IProgress progress = null)
        {
            // Same column mapping as AutoCreative, but read from the auto idea file.
            Func<CsvItems, AutoIdeaReport> action = head => ReadReportItem<AutoIdeaReport>(head, d =>
            {
                d.GroupId = (long)head["eGroupId"];
                d.PlanId = (long)head["ePlanId"];
                d.MaterialId = (long)head["eMaterialId"];
                d.IdeaStyle = ParseIdeaStyle((string)head["广告样式"]);
            });
            return Report(date, auth, Common.Core.Constant.ZipCode.AUTO_IDEA, Common.Core.Constant.FileName.AUTO_IDEA, action, timeUnit, progressGroup, progress);
        }

        public CommonResult AutoIdeaHour(DateTime date, Auth auth, Common.Dates.TimeUnit timeUnit = Common.Dates.TimeUnit.Day, Common.ProgressGroup progressGroup = null, Common.IProgress progress = null)
        {
            // Hourly variant of AutoIdea; it parses the hour the same way as AutoCreativeHour.
            Func<CsvItems, AutoIdeaHourReport> action = head => ReadReportItem<AutoIdeaHourReport>(head, d =>
            {
                var h = (string)head["时段"];
                d.Hour = MyConvert.ToInt(h.Substring(0, h.IndexOf(':')));
                d.GroupId = (long)head["eGroupId"];
                d.PlanId = (long)head["ePlanId"];
                d.MaterialId = (long)head["eMaterialId"];
                d.IdeaStyle = ParseIdeaStyle((string)head["广告样式"]);
            });
            return Report(date, auth, Common.Core.Constant.ZipCode.AUTO_IDEA_HOUR, Common.Core.Constant.FileName.AUTO_IDEA_HOUR, action, timeUnit, progressGroup, progress);
        }

        public CommonResult AutoCreativeCompose(DateTime date, Auth auth, Common.Dates.TimeUnit timeUnit = Prilarix.Common.Dates.TimeUnit.Day, Common.ProgressGroup progressGroup = null, Common.IProgress progress = null)
        {
            // Only the group, plan and compose ids are read here.
            Func<CsvItems, AutoCreativeComposeReport> action = head => ReadReportItem<AutoCreativeComposeReport>(head, d =>
            {
                d.GroupId = (long)head["eGroupId"];
                d.PlanId = (long)head["ePlanId"];
                d.ComposeId = (long)head["eComposeId"];
            });
            return Report(date, auth, Common.Core.Constant.ZipCode.AUTO_CREATIVE_COMPOSE, Common.Core.Constant.FileName.AUTO_CREATIVE_COMPOSE, action, timeUnit, progressGroup, progress);
        }

        public CommonResult AccountHour(DateTime date, Auth auth, Common.Dates.TimeUnit timeUnit = Common.Dates.TimeUnit.Day, Common.ProgressGroup progressGroup = null, Common.IProgress progress = null)
        {
            // Account-level hourly rows carry the account id from the file and are tagged with the
            // Feed_HuiChuan platform value.
            Func<CsvItems, AccountHourReport> action = head => ReadReportItem<AccountHourReport>(head, d =>
            {
                var h = (string)head["时段"];
                d.Hour = MyConvert.ToInt(h.Substring(0, h.IndexOf(':')));
                d.AccountId = (long)head["eAccountId"];
                d.Plat = Common.EPlatform.Feed_HuiChuan;
            });

            return Report(date, auth, Common.Core.Constant.ZipCode.ACCOUNT_HOUR, Common.Core.Constant.FileName.ACCOUNT_HOUR, action, timeUnit, progressGroup: progressGroup, progress: progress);
        }

        public CommonResult GroupHour(DateTime date, Auth auth, Common.Dates.TimeUnit timeUnit = Prilarix.Common.Dates.TimeUnit.Day, Common.ProgressGroup progressGroup = null, Common.IProgress progress = null)
        {
            // Group name, delivery mode and objective type are converted from their column text by
            // GetDeliveryMode and GetObjectiveType.
            Func<CsvItems, GroupHourReport> action = head => ReadReportItem<GroupHourReport>(head, d =>
            {
                var h = (string)head["时段"];
                d.Hour = MyConvert.ToInt(h.Substring(0, h.IndexOf(':')));
                d.AccountId = (long)head["eAccountId"];
                d.GroupId = (long)head["eGroupId"];
                d.GroupName = (string)head["推广单元"];
                d.DeliveryMode = GetDeliveryMode((string)head["投放方式"]);
                d.ObjectiveType = GetObjectiveType((string)head["营销目标"]);
                d.Plat = Common.EPlatform.Feed_HuiChuan;
            });
            return Report(date, auth, Common.Core.Constant.ZipCode.GROUP_HOUR, Common.Core.Constant.FileName.GROUP_HOUR, action, timeUnit, progressGroup: progressGroup, progress: progress);
        }

        public CommonResult PlanHour(DateTime date, Auth auth, Common.Dates.TimeUnit timeUnit = Common.Dates.TimeUnit.Day, Common.ProgressGroup progressGroup = null, Common.IProgress progress = null)
        {
            // Besides objective type and delivery mode, plan rows also convert the billing column
            // through GetChargeType.
            Func<CsvItems, PlanHourReport> action = head => ReadReportItem<PlanHourReport>(head, d =>
            {
                var h = (string)head["时段"];
                d.Hour = MyConvert.ToInt(h.Substring(0, h.IndexOf(':')));
                d.GroupId = (long)head["eGroupId"];
                d.PlanId = (long)head["ePlanId"];
                d.PlanName = (string)head["计划"];
                d.ObjectiveType = GetObjectiveType((string)head["营销目标"]);
                d.DeliveryMode = GetDeliveryMode((string)head["投放方式"]);
                d.ChargeType = GetChargeType((string)head["计费方式"]);
                d.Plat = Common.EPlatform.Feed_HuiChuan;
            });
            return Report(date, auth, Common.Core.Constant.ZipCode.PLAN_HOUR, Common.Core.Constant.FileName.PLAN_HOUR, action, timeUnit, progressGroup: progressGroup, progress: progress);
        }

        public CommonResult IdeaHour(DateTime date, Auth auth, Common.Dates.TimeUnit timeUnit = Common.Dates.TimeUnit.Day, Common.ProgressGroup progressGroup = null, Common.IProgress progress = null)
        {
            // Same idea columns as Idea, kept as raw strings, plus the hour taken from the time
            // column.
            Func<CsvItems, IdeaHourReport> action = head => ReadReportItem<IdeaHourReport>(head, d =>
            {
                var h = (string)head["时段"];
                d.Hour = MyConvert.ToInt(h.Substring(0, h.IndexOf(':')));
                d.GroupId = (long)head["eGroupId"];
                d.PlanId = (long)head["ePlanId"];
                d.IdeaId = (long)head["eIdeaId"];
                d.IdeaTitle = (string)head["点击触发/广告创意名称"];
                d.IdeaStyle = (string)head["广告样式"];
                d.objectiveType = (string)head["营销目标"];
            });
            return Report(date, auth, Common.Core.Constant.ZipCode.IDEA_HOUR, Common.Core.Constant.FileName.IDEA_HOUR, action, timeUnit, progressGroup, progress);
        }
    }
}
