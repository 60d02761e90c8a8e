using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using QuaveNor.Baidu.Feed.Model;
using QuaveNor.Model;
using QuaveNor.Models;
using Prilarix.Data;
using BfPlan = QuaveNor.Baidu.Feed.Plan;
using BfGroup = QuaveNor.Baidu.Feed.Group;
using BfIdea = QuaveNor.Baidu.Feed.Idea;
using BfAccount = QuaveNor.Baidu.Feed.Account;

namespace QuaveNor
{
    /// <summary>
    /// The Baidu feed client's edit layer for plans (013 CopyHelper and the Plan setting popups):
    /// an edit model per plan, sent per account through the feed SDK (QuaveNor.Baidu.Feed.Plan),
    /// which also writes what comes back into the local store. The answer has one entry per edit,
    /// in the order sent: code 0 for a success, else the platform's failure code.
    /// </summary>
    public partial class Plan
    {
        public class MEditorBaiduFeed
        {
            public int platId { get; set; }
            public long accountId { get; set; }
            public long planId { get; set; }
            public string planName { get; set; }
            public double? budget { get; set; }
            public PlanScheduleModel[] schedule { get; set; }
            public int? planType { get; set; }
            public int? subject { get; set; }
            public int? bgtctlType { get; set; }
            public int? bsType { get; set; }
            public int? objective { get; set; }
            public QuaveNor.Baidu.Feed.Model.AppinfoType appinfo { get; set; }
            /// <summary> yyyy-MM-dd or yyyyMMdd. </summary>
            public string starDate { get; set; }
            public string endDate { get; set; }
            public bool? pause { get; set; }

            internal PlanBfEdit ToEdit() => new PlanBfEdit
            {
                PlanId = planId,
                PlanName = planName,
                Subject = subject,
                Appinfo = appinfo,
                Budget = budget,
                StartTime = EditorResult.ToDate(starDate),
                EndTime = EditorResult.ToDate(endDate),
                Schedule = schedule?.Select(s => new PlanSchedule { Week = s.week, Hour = s.hour }).ToArray(),
                Bgtctltype = bgtctlType,
                BsType = bsType,
                Pause = pause,
                Objective = objective,
            };
        }

        public static Result Add(MEditorBaiduFeed[] datas)
            => EditorResult.PerAccount(datas, d => d.accountId, (acc, list) => BfPlan.Add(acc, list.Select(d => d.ToEdit()).ToArray()), (d, r) => d.planId = r.PlanId ?? d.planId, d => d.planId);

        public static Result Update(MEditorBaiduFeed[] datas)
            => EditorResult.PerAccount(datas, d => d.accountId, (acc, list) => BfPlan.Edit(acc, list.Select(d => d.ToEdit()).ToArray()), null, d => d.planId);
    }

    /// <summary>
    /// The groups' edit layer: the edit model is 008's QuaveNor.Model.MEditorBaiduFeed (the group
    /// fields), sent per account through QuaveNor.Baidu.Feed.Group.
    /// </summary>
    public partial class Group
    {
        public class MEditorBaiduFeed : QuaveNor.Model.MEditorBaiduFeed
        {
            internal GroupBfEdit ToEdit() => new GroupBfEdit
            {
                GroupId = groupId,
                PlanId = planId,
                GroupName = groupName,
                Ftypes = ftypes,
                Producttypes = producttypes,
                Pause = pause,
                Audience = audience,
                Bidtype = bidtype,
                Bid = bid,
                Ocpc = ocpc,
                AutoOpt = autoOpt,
                AtpFeedId = atpFeedId,
                OptOcpcUrl = optOcpcUrl,
            };
        }

        public static Result Add(MEditorBaiduFeed[] datas)
            => EditorResult.PerAccount(datas, d => d.accountId, (acc, list) => BfGroup.Add(acc, list.Select(d => d.ToEdit()).ToArray()), (d, r) => d.groupId = r.GroupId ?? d.groupId, d => d.groupId);

        public static Result Update(MEditorBaiduFeed[] datas)
            => EditorResult.PerAccount(datas, d => d.accountId, (acc, list) => BfGroup.Edit(acc, list.Select(d => d.ToEdit()).ToArray()), null, d => d.groupId);
    }

    /// <summary>
    /// The ideas' edit layer, sent per account through QuaveNor.Baidu.Feed.Idea.
    /// </summary>
    public partial class Idea
    {
        public class MEditorBaiduFeed
        {
            public int platId { get; set; }
            public long accountId { get; set; }
            public long planId { get; set; }
            public long groupId { get; set; }
            public long ideaId { get; set; }
            public string ideaName { get; set; }
            public long? materialstyle { get; set; }
            public int ideaType { get; set; }
            public int? showMt { get; set; }
            public long? pageid { get; set; }
            public bool? pause { get; set; }
            public QuaveNor.Baidu.Feed.Model.Material material { get; set; }

            internal IdeaBfEdit ToEdit() => new IdeaBfEdit
            {
                PlanId = planId == 0 ? null : planId,
                GroupId = groupId == 0 ? null : groupId,
                IdeaId = ideaId == 0 ? null : ideaId,
                IdeaName = ideaName,
                Materialstyle = materialstyle,
                Pause = pause,
                Material = material,
                ShowMt = showMt,
                Pageid = pageid,
                ideaType = ideaType,
            };
        }

        public static Result Add(MEditorBaiduFeed[] datas)
            => EditorResult.PerAccount(datas, d => d.accountId, (acc, list) => BfIdea.Add(acc, list.Select(d => d.ToEdit()).ToArray()), (d, r) => d.ideaId = r.IdeaId ?? d.ideaId, d => d.ideaId);

        public static Result Update(MEditorBaiduFeed[] datas)
            => EditorResult.PerAccount(datas, d => d.accountId, (acc, list) => BfIdea.Edit(acc, list.Select(d => d.ToEdit()).ToArray()), null, d => d.ideaId);
    }

    /// <summary>
    /// The account's edit (the daily budget popup), through QuaveNor.Baidu.Feed.Account.
    /// </summary>
    public partial class Account
    {
        public class MEditorBaiduFeed
        {
            public int platId { get; set; }
            public long accountId { get; set; }
            public double? budget { get; set; }
        }

        public static Result Update(MEditorBaiduFeed data)
        {
            var r = BfAccount.Edit(data.accountId, new AccountBfEdit { AccountId = data.accountId, Budget = data.budget });
            bool ok = r != null && r.Status == EStatus.Success;
            return new Result
            {
                status = ok ? Status.success : Status.fail,
                data = new[] { new Result.Data { id = data.accountId, code = ok ? 0 : (r == null || r.Code == 0 ? -1 : r.Code), postion = 0 } },
            };
        }
    }

    /// <summary>
    /// Turns the feed SDK's per-account answers into the edit layer's Result.
    /// </summary>
    internal static class EditorResult
    {
        internal static DateTime? ToDate(string text)
        {
            if (string.IsNullOrEmpty(text)) return null;
            return DateTime.TryParseExact(text, new[] { "yyyy-MM-dd", "yyyyMMdd" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out var d) ? d : null;
        }

        /// <summary>
        /// Sends the edits of each account in one call; an edit that the answer lists as a failure
        /// (by its position in that call) gets the failure's code, the others code 0. A call that
        /// failed as a whole gives its code (or -1) to each of its edits.
        /// </summary>
        internal static Result PerAccount<TEdit, TInfo>(TEdit[] datas, Func<TEdit, long> account,
            Func<long, List<TEdit>, ReturnArray<TInfo>> send, Action<TEdit, TInfo> added, Func<TEdit, long?> id)
            where TInfo : class, new()
        {
            var rows = new List<Result.Data>();
            int ok = 0;
            if (datas != null)
            {
                int pos = 0;
                foreach (var acc in datas.GroupBy(account))
                {
                    var list = acc.ToList();
                    var r = send(acc.Key, list);
                    bool whole = r == null || (r.Status != EStatus.Success && r.Status != EStatus.PartFail && (r.Fails == null || r.Fails.Length == 0));
                    for (int i = 0; i < list.Count; i++)
                    {
                        var fail = whole ? null : r.Fails?.FirstOrDefault(f => f.Postion == i);
                        long code = whole ? (r == null || r.Code == 0 ? -1 : r.Code) : fail == null ? 0 : (fail.Code == 0 ? -1 : fail.Code);
                        if (code == 0)
                        {
                            ok++;
                            // The answer's data line up with the edits only when none failed.
                            if (added != null && (r.Fails == null || r.Fails.Length == 0) && r.Datas != null && i < r.Datas.Length && r.Datas[i] != null) added(list[i], r.Datas[i]);
                        }
                        rows.Add(new Result.Data { id = id(list[i]), code = code, postion = pos++ });
                    }
                }
            }
            return new Result
            {
                status = ok == rows.Count ? Status.success : ok == 0 ? Status.fail : Status.部分成功,
                data = rows.ToArray(),
            };
        }
    }
}
