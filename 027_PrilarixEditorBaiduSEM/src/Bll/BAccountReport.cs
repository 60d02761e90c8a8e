/*
 * Holds shared column maps and join layouts for account-level report queries at four
 * granularities: whole-day base, hourly, province and city. Each granularity has a daily pair and
 * a "Static" pair of string-keyed maps, one for displayed columns and one for summary columns.
 * Every field is static readonly, so all callers share one instance per field, which starts empty.
 * The join methods build a fresh single-entry join array on each call, and the Static variants
 * take their report table from the caller.
 */
using Prilarix.Data.V3;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Prilarix.Editor.BaiduSEM.Bll {
    /// <summary>
    /// 账户报告
    /// </summary>
    public partial class BAccountReport {
        #region 组合查询，显示的时候应用这两个结构

        /// <summary>
        /// 基础日账户汇总表
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayBaseDayColumn = new Dictionary<string, SqlColumn>();
        /// <summary>
        /// This is the Static-form counterpart of the map above. Readonly fixes only the reference,
        /// so any code with access can still add or remove entries.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayBaseStaticColumn = new Dictionary<string, SqlColumn>();

        /// <summary>
        /// 账户Base日报告汇总的字段
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> BaseDaySummaryColumn = new Dictionary<string, SqlColumn>();
        /// <summary>
        /// Summary map for the Static form of the base report, paired with DisplayBaseStaticColumn.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> BaseStaticSummaryColumn = new Dictionary<string, SqlColumn>();

        /// <summary>
        /// 分时表
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayHourDayColumn = new Dictionary<string, SqlColumn>();
        public static readonly Dictionary<string, SqlColumn> HourDaySummaryColumn = new Dictionary<string, SqlColumn>();

        /// <summary>
        /// These are the display and summary maps for the Static form of the hourly report, split
        /// the same way as the daily pair above.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayHourStaticColumn = new Dictionary<string, SqlColumn>();
        public static readonly Dictionary<string, SqlColumn> HourStaticSummaryColumn=new Dictionary<string,SqlColumn>();

        /// <summary>
        /// 省域
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayProvColumn = new Dictionary<string, SqlColumn>();
        /// <summary>
        /// Summary counterpart of DisplayProvColumn.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> ProvSummaryColumn = new Dictionary<string, SqlColumn>();

        public static readonly Dictionary<string, SqlColumn> DisplayProvStaticColumn=new Dictionary<string,SqlColumn>();
        public static readonly Dictionary<string, SqlColumn> ProvStaticSummaryColumn = new Dictionary<string, SqlColumn>();

        /// <summary>
        /// 市域
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayCityColumn = new Dictionary<string, SqlColumn>();
        public static readonly Dictionary<string, SqlColumn> CitySummaryColumn = new Dictionary<string, SqlColumn>();


        /// <summary>
        /// Static-form maps for the city report, laid out like the province Static pair.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayCityStaticColumn = new Dictionary<string, SqlColumn>();
        public static readonly Dictionary<string, SqlColumn> CityStaticSummaryColumn = new Dictionary<string, SqlColumn>();

        #endregion

        #region 查询组件

        /// <summary>
        /// NoInlining keeps each join builder as a separate frame in call stacks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static JoinTable[] GetHourDayJoins() {
            // The hourly report table goes first and Account second, joined with the default
            // TableJoin value. A new array is built on every call, so a caller that changes it
            // affects no other query.
            return new JoinTable[] {
                new JoinTable(Sem.AccountReportHour, default(TableJoin), Sem.Account),//报告表
            };
        }

        /// <summary>
        /// The caller chooses the report table, which takes the first slot ahead of Account.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static JoinTable[] GetHourStaticJoins(Table reportStatis) {
            return new JoinTable[] {
                new JoinTable(reportStatis, default(TableJoin), Sem.Account),//报告表， Left Join后必须放在左侧
            };
        }

        /// <summary>
        /// Unlike the hourly join, Account comes first here and the province region report table
        /// second.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static JoinTable[] GetProvJoins() {
            return new JoinTable[] {
                new JoinTable(Sem.Account, default(TableJoin), Sem.AccountReportProvRegion),//报告表
            };
        }

        /// <summary>
        /// Same shape as GetHourStaticJoins, with the caller-supplied table first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static JoinTable[] GetProvStaticJoins(Table tableItem) {
            return new JoinTable[] {
                new JoinTable(tableItem, default(TableJoin), Sem.Account),//报告表， Left Join后必须放在左侧
            };
        }

        /// <summary>
        /// Mirrors GetProvJoins, with the city region report table in the second slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static JoinTable[] GetCityJoins() {
            return new JoinTable[] {
                new JoinTable(Sem.Account, default(TableJoin), Sem.AccountReportCityRegion),//报告表
            };
        }

        /// <summary>
        /// Same as GetProvStaticJoins but for the city Static form. The passed table is used as
        /// given, with no null check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static JoinTable[] GetCityStaticJoins(Table tableItem) {
            return new JoinTable[] {
                new JoinTable(tableItem, default(TableJoin), Sem.Account),//报告表， Left Join后必须放在左侧
            };
        }

        #endregion
    }
}
