using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Data.V3;
using QuaveNor.Model;

namespace QuaveNor.Baidu
{
    /// <summary>
    /// Stand-in (platform server): the Baidu monitor client that DownloadBribevikReport asks for the
    /// hourly cost and conversion rows and for the rows of a Bribevik report. Its endpoints are in no
    /// part: every call answers failure with no rows.
    /// </summary>
    public class UporMonitor
    {
        public UporMonitor(Auth auth)
        {
        }

        /// <summary>Success, message, a count no caller reads (an int, a choice) and the hourly rows.</summary>
        public Tuple<bool, string, int, HourCostConv[]> GetHourCostConv(string[] dates)
        {
            return Tuple.Create(false, (string)null, 0, (HourCostConv[])null);
        }

        /// <summary>Success and the report's rows by landing page URL.</summary>
        public Tuple<bool, Dictionary<string, BribevikRecord[]>> GetBribevikReportDetailSync(string reportId)
        {
            return Tuple.Create(false, (Dictionary<string, BribevikRecord[]>)null);
        }

        public class HourCostConv
        {
            public decimal Cost { get; set; }
            public decimal Conv { get; set; }
        }

        /// <summary>A Bribevik report row as the monitor answers it: the members BribevikReport copies.</summary>
        public class BribevikRecord
        {
            public DateTime Date { get; set; }
            public long ReqCnt { get; set; }
            public int Click { get; set; }
        }
    }

    /// <summary>
    /// Stand-ins (platform server): the report and OCPC calls the Baidu Download makes for the Bribevik
    /// and OCPC conversion reports (Download.cs). Their endpoints are in no part: every call answers
    /// failure with no rows. The Copy forms fill a report from a row.
    /// </summary>
    public static class DownloadReportExtensions
    {
        /// <summary>Success and the report's id (or the failure's text).</summary>
        public static Tuple<bool, string> CreateBribevikReportSync(this Api.ReportService api, Auth auth, string[] dates)
        {
            return Tuple.Create(false, (string)null);
        }

        public static Tuple<bool, string> CreateOcpcConvReportSync(this Api.ReportService api, Auth auth, string[] dates)
        {
            return Tuple.Create(false, (string)null);
        }

        /// <summary>Success, the units (Key.Item3 the plan id; the first two ids are a choice) with their names, and a text.</summary>
        public static Tuple<bool, KeyValuePair<Tuple<long, long, long>, string>[], string> GetUnitList(this Api.OcpcService api, Auth auth)
        {
            return Tuple.Create(false, new KeyValuePair<Tuple<long, long, long>, string>[0], (string)null);
        }

        public static Tuple<bool, long[], string> GetOcpcIdJobIdSync(this Api.OcpcService api, Auth auth)
        {
            return Tuple.Create(false, (long[])null, (string)null);
        }

        /// <summary>Success, the report's rows by landing page URL, and a text.</summary>
        public static Tuple<bool, Dictionary<string, OcpcRecord[]>, string> GetReportDetailSync(this Api.OcpcService api, Auth auth, long[] jobIds, string reportId)
        {
            return Tuple.Create(false, (Dictionary<string, OcpcRecord[]>)null, (string)null);
        }

        public static void Copy(this BribevikReport report, UporMonitor.BribevikRecord record)
        {
            report.Date = record.Date;
            report.ReqCnt = record.ReqCnt;
            report.Click = record.Click;
        }

        public static void Copy(this OcpcReport report, OcpcRecord record)
        {
            report.Date = record.Date;
            report.SeedPlanId = record.SeedPlanId;
            report.OcpcPlanId = record.OcpcPlanId;
        }

        /// <summary>An OCPC conversion report row: the members OcpcReport copies.</summary>
        public class OcpcRecord
        {
            public DateTime Date { get; set; }
            public long SeedPlanId { get; set; }
            public long OcpcPlanId { get; set; }
        }
    }
}

namespace QuaveNor
{
    public partial class DataEvents
    {
        /// <summary>
        /// The OCPC report days already stored (Baidu Download.cs, to skip them): the account's OCPC
        /// report rows of those package ids between the two dates, as (package id, day as "yyyy-MM-dd",
        /// the date text a choice).
        /// </summary>
        public Tuple<long, string>[] OcpcConvReport_Query(Auth auth, long[] ids, DateTime startDate, DateTime endDate)
        {
            if (ids.Length == 0)
                return new Tuple<long, string>[0];
            var table = Prilarix.Data.SEM.OcpcReport;
            var pos = new ParameterBuilder();
            pos.And(table.TargetPackageId == ids.Select(a => new Value(a)).ToArray());
            pos.And(table.Day >= (Value)startDate.GetDay());
            pos.And(table.Day <= (Value)endDate.GetDay());
            var rows = table.Select(Prilarix.Data.SEM.GetIndex(auth.UMainid, auth.Userid, (int)auth.Plat, auth.AccountId), new Column[] { table.TargetPackageId, table.Day }, pos, null, null).ExecuteDataRows();
            if (rows == null)
                return new Tuple<long, string>[0];
            return rows.Select(a => Tuple.Create(MyConvert.ToLong(a[table.TargetPackageId].Value, 0L), MyConvert.ToInt(a[table.Day].Value).GetDateTimeByDay().ToString("yyyy-MM-dd"))).ToArray();
        }
    }
}
