using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Bll;
using SqliteAccess;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// Bll parts. The Sogou SEM editor keeps its plans in the account's local plan list
    /// (BPlanList): a plan added locally is written with the id it has until the upload, and once
    /// the platform answers, the row is moved to the platform's id through UpdateCommand. The
    /// commands are the Bll's; they run against in-memory SQLite, the statement frame written
    /// here as in SemTablesTests. The uploads cut their ids into the batches a platform call takes
    /// through ListSplitHelper.
    /// </summary>
    public class BllPartsTests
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

        private static string InsertSql(Command insert)
        {
            Assert.True(insert.TryBuildWhereClause(Index, false, n => n, (t, v) => v.ToString(), out string names, out string values));
            return $"INSERT INTO PlanList ({names}) VALUES {values}";
        }

        [Fact]
        public void SogouEditor_PlanAddedLocally_TakesThePlatformsIdAfterTheUpload_OtherPlansStay()
        {
            var list = Sem.PlanList;
            var source = new SqliteConnectionSource(Index, "Data Source=:memory:");
            Run(source, $"CREATE TABLE PlanList ({string.Join(", ", list.GetColumns().Select(c => c.Name))})",
                InsertSql(BPlanList.InsertCommand(Index, -1, "Spring")),
                InsertSql(BPlanList.InsertCommand(Index, 42, "Autumn")));

            // The platform gave the new plan the id 900; the row is found by its old id.
            Command update = BPlanList.UpdateCommand(Index, 900, "Spring", -1);
            Assert.True(update.TryBuildFirstWhereClause(Index, false, n => n, (t, v) => v.ToString(), out string set));
            Assert.Equal(new[] { "42|Autumn|0", "900|Spring|0" }, Run(source,
                $"UPDATE PlanList SET {set}{update.WhereBuilder.GetText(Index, ColumnNameStyle.Name)}",
                "SELECT PlanId, PlanName, AccountId FROM PlanList ORDER BY PlanId"));
        }

        [Fact]
        public void UploadBatches_KeepTheOrder_OnlyTheLastIsShorter_NoLimitOrNoIdsAsTheCallersNeed()
        {
            var ids = new List<long> { 5, 4, 3, 2, 1 };
            var batches = ListSplitHelper<long>.SplitByCount(ids, 2);
            Assert.Equal(new[] { "5,4", "3,2", "1" }, batches.Select(b => string.Join(",", b)));

            Assert.Single(ListSplitHelper<long>.SplitByCount(ids, 0));
            Assert.Single(ListSplitHelper<long>.SplitByCount(ids.ToArray(), 5));
            Assert.Empty(ListSplitHelper<long>.SplitByCount(new List<long>(), 3));
            Assert.Empty(ListSplitHelper<long>.SplitByCount(null, 3));
        }
    }
}
