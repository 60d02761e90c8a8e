/*
 * Holds the column mappings and the join chain for the day-level and search-word-level statistics
 * tables. Each dictionary maps a Chinese header to the SqlColumn that fills it, with null for
 * headers such as conversion rate and conversion cost that have no backing column. The summary
 * dictionaries mirror the display ones, putting a total label and blank placeholders in place of
 * the leading descriptive headers so the same metric headers follow. GetSearchWordStaticJoins
 * supplies the joins that make the account, plan and unit columns reachable from a given table.
 */
using System.Collections.Generic;
using System.Linq;
using Prilarix.Data.V3;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    public partial class BSearchWord
    {
        /// <summary>
        /// Static, so one value is shared by every caller in the process.
        /// </summary>
        public static Column[] SelectedColumn { get; set; }

        public static readonly Dictionary<string, SqlColumn> DisplayDayColumn = new Dictionary<string, SqlColumn>()
        {
            { "日期", Sem.Jw_day.date},
            { "账户", Sem.Account.account},
            { "计划", Sem.PlanList.planname},
            { "单元", Sem.IdeaList.ideaname },
            { "创意", Sem.KeywordList.condition.word},
            { "展现量", Sem.Jw_day.show_pv},
            { "点击量", Sem.Jw_day.click_pv},
            { "消费", Sem.Jw_day.cost},
            { "点击率", Sem.Jw_day.click_rate},
            { "平均点击价格", Sem.Jw_day.average_click_price},
            { "转化量", Sem.Jw_day.access_times},
            { "转化率", null},
            { "转化成本", null},
        };

        /// <summary>
        /// The blank keys differ only in their count of spaces because dictionary keys must be
        /// unique, and a repeated key would throw when the class initializes. With 合计 they fill
        /// five slots, matching the five descriptive headers of DisplayDayColumn.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DaySummaryColumn = new Dictionary<string, SqlColumn>()
        {
            { "合计", null},
            { "", null},
            { " ", null },
            { "  ", null},
            { "   ", null},
            { "展现量", Sem.Jw_day.show_pv},
            { "点击量", Sem.Jw_day.click_pv},
            { "消费", Sem.Jw_day.cost},
            { "点击率", Sem.Jw_day.click_rate},
            { "平均点击价格", Sem.Jw_day.average_click_price},
            { "转化量", Sem.Jw_day.access_times},
            { "转化率", null},
            { "转化成本", null},
        };

        public static readonly Dictionary<string, SqlColumn> DisplayStaticColumn = new Dictionary<string, SqlColumn>()
        {
            { "账户", Sem.Account.account},
            { "计划", Sem.PlanList.planname},
            { "单元", Sem.IdeaList.ideaname },
            { "搜索词", Sem.SearchWord.search_word},
            { "展现量", Sem.SearchWord.show_pv},
            { "点击量", Sem.SearchWord.click_pv},
            { "消费", Sem.SearchWord.cost},
            { "点击率", Sem.SearchWord.click_rate},
            { "平均点击价格", Sem.SearchWord.average_click_price},
            { "转化量", Sem.SearchWord.access_times},
            { "转化率", null},
            { "转化成本", null},
        };

        /// <summary>
        /// Four leading slots here match the four descriptive headers of DisplayStaticColumn.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> StaticSummaryColumn = new Dictionary<string, SqlColumn>()
        {
            { "合计", null},
            { "", null},
            { " ", null },
            { "  ", null},
            { "展现量", Sem.SearchWord.show_pv},
            { "点击量", Sem.SearchWord.click_pv},
            { "消费", Sem.SearchWord.cost},
            { "点击率", Sem.SearchWord.click_rate},
            { "平均点击价格", Sem.SearchWord.average_click_price},
            { "转化量", Sem.SearchWord.access_times},
            { "转化率", null},
            { "转化成本", null},
        };

        /// <summary>
        /// The given table left-joins IdeaList, which reaches GroupList and PlanList, and PlanList
        /// reaches Account, so rows with no match there are kept with null values. The inner join
        /// to KeywordList drops rows that have no matching keyword.
        /// </summary>
        public static JoinTable[] GetSearchWordStaticJoins(Table table)
        {
            return new List<JoinTable>()
            {
                new JoinTable(table, TableJoin.LeftJoin, Sem.IdeaList),
                new JoinTable(Sem.IdeaList, TableJoin.LeftJoin, Sem.GroupList),
                new JoinTable(Sem.IdeaList, TableJoin.LeftJoin, Sem.PlanList),
                new JoinTable(Sem.PlanList, TableJoin.LeftJoin, Sem.Account),
                new JoinTable(table, TableJoin.InnerJoin, Sem.KeywordList),
        }.ToArray();
        }

    }
}
