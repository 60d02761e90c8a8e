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
    /// The SEM database's tables (Prilarix.Data.V3.Sem) as the SEM editors' Bll use them: a plan
    /// table of the editor filled with an account's plans and queried back with a where-builder,
    /// against in-memory SQLite; the statement frame is written here, as in PlatformTableTests.
    /// </summary>
    public class SemTablesTests
    {
        private static readonly DBIndex Index = new DBIndex { SQLType = SqlType.Sqlite, Name = Sem.db_name };

        private static List<string> Run(SqliteConnectionSource source, params string[] sqls)
        {
            var rows = new List<string>();
            Assert.True(source.InvokeWithConnection(conn =>
            {
                foreach (var sql in sqls)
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
        public void SemPlanEditor_OneTableUnderEveryName_FilledAndQueriedBackWithAWhereBuilder()
        {
            var plan = Sem.PlanEditor;
            Assert.Same(plan, ReportTables.PlanEditor);
            Assert.Same(plan, Prilarix.Data.V3.SEM.SEM.PlanEditor);
            Assert.Same(plan, Sem.DataBase["planeditor"]);
            Assert.Equal("PlanEditor", plan.GetTableName());
            Assert.Same(plan.PlanId, plan["planid"]);

            var source = new SqliteConnectionSource(Index, "Data Source=:memory:");
            var insert = plan.Insert(new Parameters(plan.PlanId == 1L, plan.PlanName == "Spring", plan.Pause == 0),
                new Parameters(plan.PlanId == 2L, plan.PlanName == "Autumn", plan.Pause == 1));
            Assert.True(insert.TryBuildWhereClause(Index, false, n => n, (t, v) => v.ToString(), out string names, out string values));
            WhereBuilder running = plan.Pause == 0;
            Assert.Equal(new[] { "1|Spring" }, Run(source,
                $"CREATE TABLE PlanEditor ({string.Join(", ", plan.GetColumns().Select(c => c.Name))})",
                $"INSERT INTO PlanEditor ({names}) VALUES {values}",
                $"SELECT PlanId, PlanName FROM PlanEditor{running.GetText(Index, ColumnNameStyle.Name)}"));
        }
    }
}
