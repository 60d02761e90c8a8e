using QuaveNor.Model;
using System;

namespace QuaveNor.Sogou
{
    // One row of the Sogou plan, group and keyword report files (Download.DownloadPlanReport,
    // DownloadGroupReport, DownloadKeywordReport), written from those callers in the form of
    // AdapterIdeaReportFile: each value comes from the column that the Download's header mapping
    // recorded under the same name; Device (and, for plans, AccountId) are set by the caller.

    public class AdapterPlanReportFile : BasicAdapterFileSogou<PlanReportIndex>, global::QuaveNor.Interface.ISDKModel<PlanReport>
    {
        public AdapterPlanReportFile(string[] values, PlanReportIndex index) : base(values, index) { }

        public int Device { get; set; }

        public long AccountId { get; set; }

        public PlanReport ToModel()
        {
            return new PlanReport
            {
                Device = Device,
                AccountId = AccountId,
                Date = ToDateTime(Index.Date),
                PlanId = ToLong(Index.PlanId),
                Display = ToInt(Index.Display),
                Click = ToInt(Index.Click),
                Cost = ToDouble(Index.Cost),
            };
        }
    }

    public class AdapterGroupReportFile : BasicAdapterFileSogou<GroupReportIndex>, global::QuaveNor.Interface.ISDKModel<GroupReport>
    {
        public AdapterGroupReportFile(string[] values, GroupReportIndex index) : base(values, index) { }

        public int Device { get; set; }

        public GroupReport ToModel()
        {
            return new GroupReport
            {
                Device = Device,
                Date = ToDateTime(Index.Date),
                PlanId = ToLong(Index.PlanId),
                GroupId = ToLong(Index.GroupId),
                Display = ToInt(Index.Display),
                Click = ToInt(Index.Click),
                Cost = ToDouble(Index.Cost),
            };
        }
    }

    public class AdapterKeywordReportFile : BasicAdapterFileSogou<KeywordReportIndex>, global::QuaveNor.Interface.ISDKModel<KeywordReport>
    {
        public AdapterKeywordReportFile(string[] values, KeywordReportIndex index) : base(values, index) { }

        public int Device { get; set; }

        public KeywordReport ToModel()
        {
            return new KeywordReport
            {
                Device = Device,
                Date = ToDateTime(Index.Date),
                PlanId = ToLong(Index.PlanId),
                GroupId = ToLong(Index.GroupId),
                KeywordId = ToLong(Index.KeywordId),
                Display = ToInt(Index.Display),
                Click = ToInt(Index.Click),
                Cost = ToDouble(Index.Cost),
            };
        }
    }
}
