using System;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Data.V3.SEM
{
    /// <summary>
    /// ExecuteSelect of the SEM statistics tables (DBKeyHelper.ReportStatis calls it before the
    /// editors read a statistics table): rebuilds the table for one device and date range from the
    /// level's report table (Sem.XReport) left-joined to its conversion table (Sem.XReportConvert),
    /// the two found by the statistics table's own name (XReportConvertStatis, XReportAllConvertStatis).
    /// </summary>
    public partial class TableReportConvertStatis
    {
        private string mUpdateKey;

        /// <summary> Device 0 takes every device. </summary>
        public virtual SelectState ExecuteSelect(int device, DateTime dtStartDate, DateTime dtEndDate, DBIndex dBIndex)
        {
            return SelectState = ReportStatisSelect.Execute(this, "ReportConvertStatis", device, dtStartDate, dtEndDate, dBIndex, ref mUpdateKey);
        }
    }

    public partial class TableReportAllConvertStatis
    {
        private string mUpdateKey;

        /// <summary> Device 0 takes every device. </summary>
        public virtual SelectState ExecuteSelect(int device, DateTime dtStartDate, DateTime dtEndDate, DBIndex dBIndex)
        {
            return SelectState = ReportStatisSelect.Execute(this, "ReportAllConvertStatis", device, dtStartDate, dtEndDate, dBIndex, ref mUpdateKey);
        }
    }

    internal static class ReportStatisSelect
    {
        /// <summary> The level keys a statistics row is grouped by, where its tables have them. </summary>
        private static readonly string[] KeyNames = { "AccountId", "PlanId", "GroupId", "IdeaId", "KeywordId", "Searchword", "MatchType", "Prov", "City", "TargetPackageId" };
        /// <summary> Columns that are no sums: the date parts and the figures derived below. </summary>
        private static readonly string[] NoSum = { "Day", "Week", "Month", "Year", "Device", "CTR", "CPC", "CPM", "ITR", "CAR", "WSR" };

        internal static SelectState Execute(Table statis, string suffix, int device, DateTime dtStartDate, DateTime dtEndDate, DBIndex dbIndex, ref string updateKey)
        {
            var name = statis.GetType().Name;
            if (!name.EndsWith(suffix)) return SelectState.Cancel;
            var level = name.Substring(0, name.Length - suffix.Length);
            return Execute(statis, Sem.DataBase[level + "Report"], Sem.DataBase[level + "ReportConvert"], device, dtStartDate, dtEndDate, dbIndex, ref updateKey);
        }

        /// <summary>
        /// The same rebuild from a named report table and its conversion table (the region statistics, whose
        /// report and conversion tables are named apart: XReportConvertCityRegionStatis from XReportCityRegion
        /// and XReportConvertCityRegion, grouped also by province and city).
        /// </summary>
        internal static SelectState Execute(Table statis, Table report, Table convert, int device, DateTime dtStartDate, DateTime dtEndDate, DBIndex dbIndex, ref string updateKey)
        {
            if (report is null || report["Day"] is null) return SelectState.Cancel;
            int dayStart = Tools.GetDay(dtStartDate), dayEnd = Tools.GetDay(dtEndDate);
            // Rebuilt only when the report rows or the chosen range/device changed since the last run.
            var key = $"{report.GetInsertedTimeStamp(dbIndex)}|{report.GetUpdatedTimeStamp(dbIndex)}|{report.GetDeletedTimeStamp(dbIndex)}|"
                + (convert is null ? "" : $"{convert.GetInsertedTimeStamp(dbIndex)}|{convert.GetUpdatedTimeStamp(dbIndex)}|")
                + $"{dayStart}|{dayEnd}|{device}";
            if (updateKey == key) return SelectState.Success;

            var keys = KeyNames.Where(k => !(statis[k] is null) && !(report[k] is null)).ToList();
            var sums = new List<SqlColumn>();
            var targets = new List<string>();
            foreach (var k in keys) { sums.Add(report[k].As(k)); targets.Add(k); }
            foreach (var column in statis.GetColumns())
            {
                var n = column.Name;
                if (keys.Contains(n, StringComparer.OrdinalIgnoreCase) || NoSum.Contains(n, StringComparer.OrdinalIgnoreCase)) continue;
                if (n.EndsWith("Cost") && !(statis[n.Substring(0, n.Length - 4)] is null) && n != "Cost") continue;
                var source = report[n] ?? convert?[n];
                if (source is null) continue;
                sums.Add(source.SUM().As(n));
                targets.Add(n);
            }
            var select = report.Select(sums.ToArray());
            if (convert != null && !(convert["Day"] is null))
            {
                var pairs = new List<ColumnPair> { new ColumnPair(report["Day"], convert["Day"]) };
                if (!(report["Device"] is null) && !(convert["Device"] is null)) pairs.Add(new ColumnPair(report["Device"], convert["Device"]));
                pairs.AddRange(keys.Where(k => !(convert[k] is null)).Select(k => new ColumnPair(report[k], convert[k])));
                select.LeftJoin(convert, pairs.ToArray());
            }
            if (keys.Count > 0) select.Group = new GroupBy(keys.Select(k => report[k]).ToArray());
            var where = (WhereBuilder)(report["Day"] == new Between((Value)dayStart, (Value)dayEnd));
            if (device != 0 && !(report["Device"] is null)) where = where & (report["Device"] == (Value)device);
            select.WhereBuilder = where;
            var sum = select.AsTable("tableRpt");

            // Second stage: the sums as they are, then the rates and unit costs from the range's totals
            // (SQLite gives NULL where the divisor is 0).
            var values = targets.Select(t => (SqlColumn)sum[t]).ToList();
            var columns = targets.Select(t => (SqlColumn)statis[t]).ToList();
            void Derived(string target, SqlColumn value)
            {
                if (statis[target] is null) return;
                values.Add(value.As(target));
                columns.Add(statis[target]);
            }
            bool Has(string t) => targets.Contains(t);
            // Each row stands for the device the range was rebuilt for (0: every device), which the screens filter on.
            Derived("Device", Column.ToValue((Value)device));
            if (Has("Click") && Has("Display")) Derived("CTR", Column.To(Column.ToRound(sum["Click"]) * Column.ToValue((Value)100) / (SqlColumn)sum["Display"]));
            if (Has("Cost") && Has("Click")) Derived("CPC", Column.To(Column.ToRound(sum["Cost"]) / (SqlColumn)sum["Click"]));
            if (Has("Cost") && Has("Display")) Derived("CPM", Column.To(Column.ToRound(sum["Cost"]) / (SqlColumn)sum["Display"] * Column.ToValue((Value)1000)));
            if (Has("Guest") && Has("Display")) Derived("ITR", Column.To(Column.ToRound(sum["Guest"]) / (SqlColumn)sum["Display"] * Column.ToValue((Value)1000)));
            if (Has("Guest") && Has("Click")) Derived("CAR", Column.To(Column.ToRound(sum["Guest"]) * Column.ToValue((Value)100) / (SqlColumn)sum["Click"]));
            if (Has("Fleave") && Has("Click")) Derived("WSR", Column.To(Column.ToRound(sum["Fleave"]) / (SqlColumn)sum["Click"]));
            if (Has("Cost"))
            {
                foreach (var t in targets.ToArray())
                {
                    if (t == "Cost" || t.EndsWith("Cost") || keys.Contains(t)) continue;
                    Derived(t + "Cost", Column.To(Column.ToRound(sum["Cost"]) / (SqlColumn)sum[t]));
                }
            }
            var insertFrom = Command.From(sum);
            insertFrom.Columns = values.ToArray();
            Operation.ExecuteNonQuery(dbIndex, statis.Delete(), statis.InsertSelect(columns.ToArray(), insertFrom));
            updateKey = key;
            return SelectState.Success;
        }
    }
}
