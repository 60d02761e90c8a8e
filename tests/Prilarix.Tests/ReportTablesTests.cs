using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using Prilarix.Data.V3;
using SqliteAccess;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// A report row as the HuiChuan report download stores it (021 DataMethods.PlanReportEvent:
    /// HuiChuan.PlanReport.Insert with the plan, date and metric columns), against in-memory SQLite:
    /// the report table carries its metric columns, so a stored row's cost reads back. As in
    /// PlatformTableTests, the statement frame is written here (the managers' keywords are hidden strings).
    /// </summary>
    public class ReportTablesTests
    {
        private static readonly DBIndex Index = new DBIndex { SQLType = SqlType.Sqlite, Name = "huichuan", Plat = 8 };

        private static List<string> Run(SqliteConnectionSource source, string sql)
        {
            var rows = new List<string>();
            Assert.True(source.InvokeWithConnection(conn =>
            {
                using (DbCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = sql;
                    using (DbDataReader reader = cmd.ExecuteReader())
                        while (reader.Read())
                            rows.Add(string.Join("|", Enumerable.Range(0, reader.FieldCount).Select(i => Convert.ToString(reader.GetValue(i)))));
                }
            }));
            return rows;
        }

        [Fact]
        public void HuichuanPlanReport_StoredRow_ReadsItsCostBack()
        {
            var report = Prilarix.Data.V3.HuiChuan.PlanReport;
            var source = new SqliteConnectionSource(Index, "Data Source=:memory:");
            Run(source, $"CREATE TABLE {report.GetTableName()} ({string.Join(", ", report.GetColumns().Select(c => c.Name))})");

            Command insert = report.Insert(new Parameters(report.PlanId == 7L, report.Day == 20261201, report.Cost == 12.5, report.Display == 100L, report.Click == 5L));
            Assert.True(insert.TryBuildWhereClause(Index, false, n => n, (t, v) => v.ToString(), out string names, out string rows));
            Run(source, $"INSERT INTO {report.GetTableName()} ({names}) VALUES {rows}");

            Assert.Equal(new[] { "7|12.5|100" }, Run(source, $"SELECT {report.PlanId.Name}, {report.Cost.Name}, {report.Display.Name} FROM {report.GetTableName()}"));
        }
    }
}
