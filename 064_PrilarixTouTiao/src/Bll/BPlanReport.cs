/*
 * Holds shared static string-to-SqlColumn lookups for BPlanReport report displays, grouped in Day
 * and Static pairs for region, RegionProv and base tables.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using System.Collections.Generic;

namespace Prilarix.TouTiao.Bll
{
    public partial class BPlanReport
    {
        //存储所有的地域分析表展示结果
        public static readonly Dictionary<string, SqlColumn> RegionDisplayDayColumn;
        /// <summary>
        /// Readonly fixes only the dictionary reference, so its entries can still be changed.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> RegionDisplayStaticColumn;

        public static readonly Dictionary<string, SqlColumn> RegionProvDisplayDayColumn;
        public static readonly Dictionary<string, SqlColumn> RegionProvDisplayStaticColumn;

        //基本转化分析表数据
        public static readonly Dictionary<string, SqlColumn> DisplayBaseDayColumn;
        public static readonly Dictionary<string, SqlColumn> DisplayBaseStaticColumn;
    }

}
