using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using SqliteAccess2;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// The HuiChuan report screens' advanced search (033): ModuleAdvSearch hands back a template, the
    /// screen keeps it under its page name (AdvSearchManager.SaveTemplates), reads it back against the
    /// HuiChuan database (GetSearchTemplates) and turns each condition into the grid's where
    /// (AdvSearchManager.FilterValue, as the screens' GetAdvSearchWhere does). The rows run against
    /// in-memory SQLite, as in ReportTablesTests (the managers' own statement keywords are hidden strings).
    /// </summary>
    public class HuiChuanReportTests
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
        public void AdvancedSearch_SavedUnderThePage_ReadBackOnTheHuichuanColumns_NarrowsTheReportRows()
        {
            var report = Prilarix.Data.V3.HuiChuan.PlanReport;
            string saved = Prilarix.Control.Config.ConfigFileDirectory;
            string folder = Path.Combine(Path.GetTempPath(), "hc-adv-" + Path.GetRandomFileName());
            Prilarix.Control.Config.ConfigFileDirectory = folder;
            try
            {
                // The template the popup returns: cost greater than 10.
                var filter = new MSearchFilterItem(SearchColumnValueType.Double) { FilterSign = EFilterSign.GreaterThan };
                filter.AddValue(10.0);
                var template = new MAdvSearchTemplateItem
                {
                    UUID = "t1",
                    TemplateName = "高消费",
                    Conditions = new List<MAdvSearchColumnCondition> { new MAdvSearchColumnCondition { Column = report.Cost, Filter = filter } },
                };
                Assert.True(AdvSearchManager.SaveTemplates("计划日报表", 9141, new MSearchTemplates { template }));

                // Read back for the same page and user, its column matched in the HuiChuan database.
                var loaded = Assert.Single(AdvSearchManager.GetSearchTemplates("计划日报表", 9141, Prilarix.Data.V3.HuiChuan.DataBase));
                Assert.Equal("高消费", loaded.TemplateName);
                var condition = Assert.Single(loaded.Conditions);
                Assert.Same(report.Cost, condition.Column);
                Assert.Empty(AdvSearchManager.GetSearchTemplates("计划时段报表", 9141, Prilarix.Data.V3.HuiChuan.DataBase));

                WhereBuilder where = AdvSearchManager.FilterValue(condition.Column, condition.Filter);

                var source = new SqliteConnectionSource(Index, "Data Source=:memory:");
                Run(source, $"CREATE TABLE {report.GetTableName()} ({string.Join(", ", report.GetColumns().Select(c => c.Name))})");
                Command insert = report.Insert(
                    new Parameters(report.PlanId == 1L, report.Day == 20261201, report.Cost == 12.5),
                    new Parameters(report.PlanId == 2L, report.Day == 20261201, report.Cost == 3.0),
                    new Parameters(report.PlanId == 3L, report.Day == 20261202, report.Cost == 40.0));
                Assert.True(insert.TryBuildWhereClause(Index, false, n => n, (t, v) => v.ToString(), out string names, out string values));
                Run(source, $"INSERT INTO {report.GetTableName()} ({names}) VALUES {values}");

                Assert.Equal(new[] { "1", "3" }, Run(source, $"SELECT {report.PlanId.Name} FROM {report.GetTableName()}{where.GetText(Index, ColumnNameStyle.Name)} ORDER BY {report.PlanId.Name}"));
            }
            finally
            {
                Prilarix.Control.Config.ConfigFileDirectory = saved;
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
            }
        }
    }
}
