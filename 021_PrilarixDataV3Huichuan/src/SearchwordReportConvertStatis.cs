/*
 * Runs the search term statistics query. ExecuteSelect stores device and day range in SelectDate,
 * then calls the inherited OnSelect with the SearchwordReport source, the SearchwordReportConvert
 * target and ten column pairs. The pairing covers Device and all nine readonly columns the class
 * exposes, so every exposed column takes part in it.
 */
using Prilarix.Common;
using System;
using System.Runtime.CompilerServices;
using Prilarix.Data;
using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// Huichuan.SearchwordConvert
    /// </summary>
    public class SearchwordReportConvertStatis : TableReportConvertStatis
    {

        /// <summary>
        /// Nine readonly columns for keyword, creative, search term, match type, plan, group,
        /// keyword text, creative title and plan status, each with a getter-only property below.
        /// </summary>
        private readonly Column keywordId;
        private readonly Column ideaId;
        private readonly Column searchword;
        private readonly Column matchType;
        private readonly Column planId;
        private readonly Column groupId;
        private readonly Column keyword;
        private readonly Column ideaTitle;
        private readonly Column planStatus;
        /// <summary>
        /// 关键词Id
        /// </summary>
        public Column KeywordId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.keywordId;
            }
        }
        /// <summary>
        /// 创意Id
        /// </summary>
        public Column IdeaId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.ideaId;
            }
        }
        /// <summary>
        /// 搜索词
        /// </summary>
        public Column Searchword
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.searchword;
            }
        }
        /// <summary>
        /// 匹配方式：0=精确 1=短语 2=广泛
        /// </summary>
        public Column MatchType
        {
            // Returns the match type column, whose values are coded 0, 1 and 2 as its doc comment
            // lists; the class itself does not read them.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.matchType;
            }
        }
        /// <summary>
        /// 计划ID（物理删除冗余字段）
        /// </summary>
        public Column PlanId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.planId;
            }
        }
        /// <summary>
        /// 推广组Id
        /// </summary>
        public Column GroupId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.groupId;
            }
        }
        /// <summary>
        /// 关键词
        /// </summary>
        public Column Keyword
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.keyword;
            }
        }
        /// <summary>
        /// 创意标题
        /// </summary>
        public Column IdeaTitle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.ideaTitle;
            }
        }
        /// <summary>
        /// 计划状态。
        /// </summary>
        public Column PlanStatus
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.planStatus;
            }
        }

        /// <summary>
        ///执行查询通过索引器
        /// </summary>
        /// <param name="device">设备0全部 1pc 2phone</param>
        /// <param name="dtStartDate">开始时间</param>
        /// <param name="dtEndDate">结束时间</param>
        /// <param name="dBIndex">物理索引起始1年份2站点4月份7天8日</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override SelectState ExecuteSelect(int device, DateTime dtStartDate, DateTime dtEndDate, DBIndex dBIndex)
        {
            // Both dates pass through GetDay and are not compared, so an inverted range is stored
            // as given.
            var iStartDate = DateTimeHelper.GetDay(dtStartDate);
            var iEndDate = DateTimeHelper.GetDay(dtEndDate);
            // All four day fields take the converted start and end, so days S to E become S, E, S,
            // E, replacing any SelectDate left by an earlier call. Device is stored without
            // checking it against 0, 1 and 2.
            this.SelectDate = new MDateInfo()
            {
                Device = device,
                DayStart = iStartDate,
                DayEnd = iEndDate,
                DayLastStart = iStartDate,
                DayLastEnd = iEndDate,
            };
            // Each array links ten source columns to the same-named convert columns: Device, then
            // KeywordId, IdeaId, Searchword, GroupId, PlanId, Keyword, IdeaTitle, MatchType and
            // PlanStatus. This order differs from the field declarations, with MatchType near the
            // end, but both arrays use it, and a column added to the pairing belongs in both.
            // dBIndex is passed through unchanged, and the SelectState from OnSelect is returned
            // directly.
            return this.OnSelect(HuiChuan.SearchwordReport, HuiChuan.SearchwordReportConvert,
                new ColumnPair[] {
                  new ColumnPair(HuiChuan.SearchwordReport.Device,HuiChuan.SearchwordReportConvert.Device),
                  new ColumnPair(HuiChuan.SearchwordReport.KeywordId,HuiChuan.SearchwordReportConvert.KeywordId),
                  new ColumnPair(HuiChuan.SearchwordReport.IdeaId,HuiChuan.SearchwordReportConvert.IdeaId),
                  new ColumnPair(HuiChuan.SearchwordReport.Searchword,HuiChuan.SearchwordReportConvert.Searchword),
                  new ColumnPair(HuiChuan.SearchwordReport.GroupId,HuiChuan.SearchwordReportConvert.GroupId),
                  new ColumnPair(HuiChuan.SearchwordReport.PlanId,HuiChuan.SearchwordReportConvert.PlanId),
                  new ColumnPair(HuiChuan.SearchwordReport.Keyword,HuiChuan.SearchwordReportConvert.Keyword),
                  new ColumnPair(HuiChuan.SearchwordReport.IdeaTitle,HuiChuan.SearchwordReportConvert.IdeaTitle),
                  new ColumnPair(HuiChuan.SearchwordReport.MatchType,HuiChuan.SearchwordReportConvert.MatchType),
                  new ColumnPair(HuiChuan.SearchwordReport.PlanStatus,HuiChuan.SearchwordReportConvert.PlanStatus)},
                new ColumnPair[] {
                  new ColumnPair(HuiChuan.SearchwordReport.Device,HuiChuan.SearchwordReportConvert.Device),
                  new ColumnPair(HuiChuan.SearchwordReport.KeywordId,HuiChuan.SearchwordReportConvert.KeywordId),
                  new ColumnPair(HuiChuan.SearchwordReport.IdeaId,HuiChuan.SearchwordReportConvert.IdeaId),
                  new ColumnPair(HuiChuan.SearchwordReport.Searchword,HuiChuan.SearchwordReportConvert.Searchword),
                  new ColumnPair(HuiChuan.SearchwordReport.GroupId,HuiChuan.SearchwordReportConvert.GroupId),
                  new ColumnPair(HuiChuan.SearchwordReport.PlanId,HuiChuan.SearchwordReportConvert.PlanId),
                  new ColumnPair(HuiChuan.SearchwordReport.Keyword,HuiChuan.SearchwordReportConvert.Keyword),
                  new ColumnPair(HuiChuan.SearchwordReport.IdeaTitle,HuiChuan.SearchwordReportConvert.IdeaTitle),
                  new ColumnPair(HuiChuan.SearchwordReport.MatchType,HuiChuan.SearchwordReportConvert.MatchType),
                  new ColumnPair(HuiChuan.SearchwordReport.PlanStatus,HuiChuan.SearchwordReportConvert.PlanStatus)}, dBIndex);
        }
    }
}
