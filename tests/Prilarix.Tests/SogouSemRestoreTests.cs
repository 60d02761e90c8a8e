using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Bll;
using SqliteAccess;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// Sogou SEM editor (parts 029/030): the delete and the restore that the tab screens run
    /// through DeleteManager and RestoreManager, on a group. The Bll's commands are run against in-memory
    /// SQLite with the statement frame written here (the data layer's own keywords are hidden texts), as
    /// BaiduSemEditorBllTests does.
    /// </summary>
    public class SogouSemRestoreTests
    {
        private static readonly DBIndex Index = new DBIndex { SQLType = SqlType.Sqlite, Name = Sem.db_name };

        private static readonly string Table = "CREATE TABLE GroupEditor (GroupId PRIMARY KEY, PlanId, GroupName, MaxPrice, AccountId, Tag, Pause, LocalStatus)";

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

        private static string Insert(string verb, Command insert)
        {
            Assert.True(insert.TryBuildWhereClause(Index, false, n => n, (type, v) => v.ToString(), out string names, out string values));
            return $"{verb} INTO GroupEditor ({names}) VALUES {values}";
        }

        private static string Update(Command update)
        {
            string sets = string.Join(", ", update.Parameters[0].Select(p => p.Name + " = " + p.Values[0].ToString()));
            return $"UPDATE GroupEditor SET {sets}{update.WhereBuilder.GetText(Index, ColumnNameStyle.Name)}";
        }

        private static string Delete(Command delete) => $"DELETE FROM GroupEditor{delete.WhereBuilder.GetText(Index, ColumnNameStyle.Name)}";

        [Fact]
        public void Delete_ServerGroupIsKeptTaggedDeleted_LocallyAddedGroupIsRemoved()
        {
            // BGroup.DeleteGroup (DeleteManager's group delete): a group the server holds gets tag 3 and
            // stays for the upload; one added here (tag 1) is removed outright.
            var source = new SqliteConnectionSource(Index, "Data Source=:memory:");
            Assert.Equal(new[] { "7|3|鲜花", "8|1|花店" }, Run(source, Table,
                "INSERT INTO GroupEditor (GroupId, PlanId, GroupName, Tag) VALUES (7, 70, '鲜花', 0), (8, 70, '花店', 1), (9, 70, '绿植', 1)",
                Update(BGroupEditor.UpdateToDeleteCommand(new List<long> { 7 })),
                Delete(BGroupEditor.DeleteCommand(new List<long> { 9 })),
                "SELECT GroupId, Tag, GroupName FROM GroupEditor ORDER BY GroupId"));
        }

        [Fact]
        public void Restore_DeletedGroupReturnsUnchanged_LocallyAddedOneStaysAnAdd()
        {
            // BGroup.RestoreGroup (RestoreManager's group restore), row by row: the restore of the row's
            // id, plan, name, price and account, its tag from BTag.GetStatus, then the other source columns
            // (a column the restore set takes the row's value once).
            Command Restore(long id, string name, int tag)
            {
                Command insert = Sem.GroupEditor.Restore(id, 70L, name, 1.5, 100L);
                insert.Add(BTag.GetStatus(tag, 0, true));
                insert.Add(new Value().SetParameter(Sem.GroupEditor.GroupName, name));
                insert.Add(new Value().SetParameter(Sem.GroupEditor.LocalStatus, ""));
                return insert;
            }

            var source = new SqliteConnectionSource(Index, "Data Source=:memory:");
            Assert.Equal(new[] { "7|70|鲜花|1.5|100|0", "8|70|花店|1.5|100|1" }, Run(source, Table,
                "INSERT INTO GroupEditor (GroupId, PlanId, GroupName, Tag) VALUES (7, 70, '鲜花', 3)",
                Insert("INSERT OR REPLACE", Restore(7, "鲜花", 3)),
                Insert("INSERT OR REPLACE", Restore(8, "花店", 1)),
                "SELECT GroupId, PlanId, GroupName, MaxPrice, AccountId, Tag FROM GroupEditor ORDER BY GroupId"));
        }
    }
}
