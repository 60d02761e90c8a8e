using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using Prilarix.Data.V3;
using SqliteAccess2;
using Xunit;
using HcPlan = Prilarix.Data.V3.Huichuan.Plan;
using HcPlanList = Prilarix.Data.V3.Huichuan.PlanList;

namespace Prilarix.Tests
{
    /// <summary>
    /// A platform's table classes (021 HuiChuan Plan and PlanList, which declare no constructor)
    /// as the Bll parts use them: created, filled with an account's plans and queried back with a
    /// where-builder and a join, against in-memory SQLite. As in DataTests, the statement frame is
    /// written here (the managers' keywords are hidden strings); columns, values, conditions and the
    /// join are the layer's.
    /// </summary>
    public class PlatformTableTests
    {
        private static readonly DBIndex Index = new DBIndex { SQLType = SqlType.Sqlite, Name = "huichuan", Plat = 8 };

        private static void Exec(SqliteConnectionSource source, string sql)
        {
            Assert.True(source.InvokeWithConnection(conn =>
            {
                using (DbCommand cmd = conn.CreateCommand()) { cmd.CommandText = sql; cmd.ExecuteNonQuery(); }
            }));
        }

        private static List<string> Query(SqliteConnectionSource source, string sql)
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

        private static void Create(SqliteConnectionSource source, Table table)
            => Exec(source, $"CREATE TABLE {table.GetTableName()} ({string.Join(", ", table.GetColumns().Select(c => c.Name))})");

        private static void Insert(SqliteConnectionSource source, Command insert)
        {
            Assert.True(insert.TryBuildWhereClause(Index, false, n => n, (t, v) => v.ToString(), out string names, out string rows));
            Exec(source, $"INSERT INTO {insert.GetMainTable().GetTableName()} ({names}) VALUES {rows}");
        }

        [Fact]
        public void HuichuanPlans_CreatedFromTheirClasses_InsertedAndQueriedBackWithAWhereBuilderAndAJoin()
        {
            var plan = new HcPlan();
            var list = new HcPlanList();
            Assert.Equal("PlanList", list.GetTableName());
            Assert.Same(list.PlanId, list["planid"]);
            Assert.Equal(new[] { "GroupId", "PlanId", "PlanName" }, list.GetColumns().Select(c => c.Name).OrderBy(n => n));

            var source = new SqliteConnectionSource(Index, "Data Source=:memory:");
            Create(source, plan);
            Create(source, list);
            Insert(source, plan.Insert(new Parameters(plan.PlanId == 1L, plan.Pause == 0), new Parameters(plan.PlanId == 2L, plan.Pause == 1)));
            Insert(source, list.Insert(
                new Parameters(list.PlanId == 1L, list.GroupId == 5L, list.PlanName == "Spring"),
                new Parameters(list.PlanId == 2L, list.GroupId == 5L, list.PlanName == "O'Brien"),
                new Parameters(list.PlanId == 3L, list.GroupId == 6L, list.PlanName == "Other")));

            WhereBuilder inGroup = list.GroupId == 5L;
            Assert.Equal(new[] { "1|Spring", "2|O'Brien" },
                Query(source, $"SELECT PlanId, PlanName FROM PlanList{inGroup.GetText(Index, ColumnNameStyle.Name)} ORDER BY PlanId"));

            Command select = list.Select(list.PlanName);
            select.InnerJoin(plan, new ColumnPair(list.PlanId, plan.PlanId));
            WhereBuilder running = plan.Pause == 0;
            Assert.Equal(new[] { "Spring" },
                Query(source, $"SELECT PlanList.PlanName FROM {select.GetTableName()}{select.BuildJoinClause(Index)}{running.GetText(Index, ColumnNameStyle.TableName)}"));
        }
    }
}
