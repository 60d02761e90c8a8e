/*
 * Holds sixteen static maps from string keys to SqlColumn, one for each mix of Account or Group,
 * City or Prov, and Day or Statis, each with and without Summary. Because the maps are static,
 * every BRegionReport instance shares the same sixteen.
 */
using Prilarix.Data.V3;
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BRegionReport
    {
        /// <summary>
        /// Readonly fixes only which Dictionary the field points to after type initialization,
        /// while entries can still be added or removed.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayAccountCityDayColumn;

        public static readonly Dictionary<string, SqlColumn> DisplayAccountProvDayColumn;

        public static readonly Dictionary<string, SqlColumn> DisplayGroupCityDayColumn;

        public static readonly Dictionary<string, SqlColumn> DisplayGroupProvDayColumn;

        public static readonly Dictionary<string, SqlColumn> DisplayAccountCityStatisColumn;

        public static readonly Dictionary<string, SqlColumn> DisplayAccountProvStatisColumn;

        public static readonly Dictionary<string, SqlColumn> DisplayGroupCityStatisColumn;

        public static readonly Dictionary<string, SqlColumn> DisplayGroupProvStatisColumn;

        /// <summary>
        /// The eight Summary maps pair with the eight above through the same name parts.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayAccountCityDaySummaryColumn;

        public static readonly Dictionary<string, SqlColumn> DisplayAccountProvDaySummaryColumn;

        public static readonly Dictionary<string, SqlColumn> DisplayGroupCityDaySummaryColumn;

        public static readonly Dictionary<string, SqlColumn> DisplayGroupProvDaySummaryColumn;

        public static readonly Dictionary<string, SqlColumn> DisplayAccountCityStatisSummaryColumn;

        public static readonly Dictionary<string, SqlColumn> DisplayAccountProvStatisSummaryColumn;

        public static readonly Dictionary<string, SqlColumn> DisplayGroupCityStatisSummaryColumn;

        public static readonly Dictionary<string, SqlColumn> DisplayGroupProvStatisSummaryColumn;

        /// <summary>
        /// Sets no state, since every field here is static.
        /// </summary>
        public BRegionReport()
        {
        }
    }
}
