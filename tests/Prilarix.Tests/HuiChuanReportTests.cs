using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using SqliteAccess;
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

    /// <summary>
    /// The HuiChuan data handlers on the accounts' store of BaiduSemEditorBllTests: the account databases go to a
    /// fresh folder and every statement to the store, both put back after each test.
    /// </summary>
    public class HuiChuanDataMethodsTests : StoreTests
    {
        /// <summary>
        /// Runs one call of the HuiChuan data handlers (021 DataMethods, wired by DataManager.Init to the Lanmenia
        /// download events) for account 9151 against the store and hands back the statements it wrote.
        /// </summary>
        private List<string> Writes(Action<Prilarix.Data.V3.Huichuan.DataMethods, QuaveNor.Auth> call)
        {
            Prilarix.Data.V3.HuiChuan.GetDBIndex(0, 0, 9151);   // the account's store is set up first
            store.Written.Clear();
            call(Prilarix.Data.V3.Huichuan.DataManager.Methods, new QuaveNor.Auth { AccountId = 9151 });
            return store.Written.Where(t => t.Length > 0).ToList();
        }

        /// <summary> The one written insert that names all the given columns (past its first, which follows the table name), as column name → value text (the first of a repeated name). </summary>
        internal static Dictionary<string, string> InsertedRow(List<string> written, params Column[] columns)
        {
            string insert = Assert.Single(written, t => t.IndexOf('(') > 0 && columns.All(c => t.Substring(0, t.IndexOf('(')).Split(',').Contains(c.Name)));
            int open = insert.IndexOf('(');
            string[] names = insert.Substring(0, open).Split(','), values = insert.Substring(open + 1, insert.LastIndexOf(')') - open - 1).Split(',');
            Assert.Equal(names.Length, values.Length);
            var row = new Dictionary<string, string>();
            for (int i = 0; i < names.Length; i++)
                if (!row.ContainsKey(names[i])) row[names[i]] = values[i];
            return row;
        }

        [Fact]
        public void PlanReportDownload_AppAndWebRegistrations_AreStoredInTheirOwnColumns()
        {
            // Report.PlanEvent → PlanReportEvent: one plan-day row with 7 app registrations and 3 web (API) ones.
            var report = Prilarix.Data.V3.HuiChuan.PlanReport;
            var written = Writes((m, auth) => m.PlanReportEvent(auth, new QuaveNor.Feed.Lanmenia.Model.PlanReport
            {
                PlanId = 71, PlanName = "p71", Date = new DateTime(2026, 12, 1), Click = 50, Register = 7, WebRegisterCount = 3,
            }));

            var row = InsertedRow(written, report.CompleteRegistration_conversion);
            Assert.Equal("7", row[report.CompleteRegistration_conversion.Name]);
            Assert.True(row.ContainsKey(report.CompleteRegistrationApi_conversion.Name), "no Api registration column in the insert");
            Assert.Equal("3", row[report.CompleteRegistrationApi_conversion.Name]);
        }

        [Fact]
        public void ShortLabelChainComponent_Downloaded_KeepsEachLinkTextInItsOwnColumn()
        {
            // Component.ListEvent → ListEvent: a short-label chain component (style 105003) with three link texts.
            var chain = Prilarix.Data.V3.HuiChuan.ComponentShortlabelchain;
            var written = Writes((m, auth) => m.ListEvent(auth, new QuaveNor.Feed.Lanmenia.Model.ComponentInfo
            {
                ComponentId = 7301, StyleType = 105003, ComponentLevel = 1,
                ComponentContent = "{\"c_text_text_1\":\"lead\",\"c_text_link_1\":\"first\",\"c_click_url_link_1\":\"http://a.example/1\",\"c_text_link_2\":\"second\",\"c_click_url_link_2\":\"http://a.example/2\",\"c_text_link_3\":\"third\",\"c_click_url_link_3\":\"http://a.example/3\"}",
            }));

            var row = InsertedRow(written, chain.Text_link_1, chain.Text_link_2);
            Assert.Equal("'first'", row[chain.Text_link_1.Name]);
            Assert.Equal("'second'", row[chain.Text_link_2.Name]);
            Assert.Equal("'third'", row[chain.Text_link_3.Name]);
        }

        [Fact]
        public void PhoneLibraryDelete_TheGivenIdsAreDeleted_AndNoIdsClearsTheLibrary()
        {
            // Material.DeletePhoneLib(auth, ids) → DeletePhoneLibEvent: the chosen phones go; the account download's
            // local-data clear passes no ids and empties the library.
            var phones = Prilarix.Data.V3.HuiChuan.MaterialPhoneLib;
            int result = 0;
            string chosen = Assert.Single(Writes((m, auth) => result = m.DeletePhoneLibEvent(auth, 5501L, 5502L)));
            Assert.True(result >= 0);
            Assert.Contains(phones.PhoneId.Name, chosen);
            Assert.Contains("5501", chosen);
            Assert.Contains("5502", chosen);

            string all = Assert.Single(Writes((m, auth) => result = m.DeletePhoneLibEvent(auth)));
            Assert.True(result >= 0);
            Assert.StartsWith(all, chosen);   // the same delete, with no row filter
            Assert.DoesNotContain("5501", all);
        }
    }
}
