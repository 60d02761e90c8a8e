// The column lists BAccountReport.cs initialises and no part holds (InitDisplay*/InitRegion*): each is the
// columns of its TouTiao report table, keyed by position as the part's BGroupReport keys its lists
// (day lists from "1", summary lists from "101").
using System.Collections.Generic;
using Prilarix.Data.V3;
using TouTiaoDb = Prilarix.Data.V3.TouTiao;

namespace Prilarix.TouTiao.Bll
{
    public partial class BAccountReport
    {
        private static Dictionary<string, SqlColumn> InitDisplayBaseDayColumn() => ByPosition(TouTiaoDb.AccountReport.GetSqlColumns(), 1);

        private static Dictionary<string, SqlColumn> InitDisplayBaseStaticColumn() => ByPosition(TouTiaoDb.AccountReportStatis.GetSqlColumns(), 101);

        private static Dictionary<string, SqlColumn> InitRegionDisplayDayColumn() => ByPosition(TouTiaoDb.AccountRegionReport.GetSqlColumns(), 1);

        private static Dictionary<string, SqlColumn> InitRegionDisplayStaticColumn() => ByPosition(TouTiaoDb.AccountRegionReportStatis.GetSqlColumns(), 101);

        private static Dictionary<string, SqlColumn> InitRegionProvDisplayDayColumn() => ByPosition(TouTiaoDb.AccountRegionProvReport.GetSqlColumns(), 1);

        private static Dictionary<string, SqlColumn> InitRegionProvDisplayStaticColumn() => ByPosition(TouTiaoDb.AccountRegionProvReportStatis.GetSqlColumns(), 101);

        private static Dictionary<string, SqlColumn> ByPosition(SqlColumn[] columns, int first)
        {
            Dictionary<string, SqlColumn> list = new Dictionary<string, SqlColumn>();
            for (int i = 0; i < columns.Length; i++)
            {
                list[(first + i).ToString()] = columns[i];
            }
            return list;
        }
    }
}
