using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Model;
using SqliteAccess;
using Prilarix.Editor.BaiduSEM.Valid;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// The Baidu SEM editor's screens (028 with 027), through the project's own classes as
    /// the screens call them.
    /// </summary>
    public class BaiduSemScreensTests
    {
        [Fact]
        public void OcpcAdd_NewPackage_ValidatedAsTheAddPopupSubmitsIt()
        {
            // OcpcAdd.GetValue fills an MOcpc from the popup and hands it to OCPCValid.ValidAddModel:
            // a named package with a bid in range passes; an empty name stops the add.
            var good = new MOcpc { AccountId = 7, TargetPackageName = "oCPC包1", OcpcBidType = 1, OcpcBid = 12.5 };
            Assert.Null(OCPCValid.ValidAddModel(good));

            var unnamed = new MOcpc { AccountId = 7, TargetPackageName = "", OcpcBidType = 1, OcpcBid = 12.5 };
            var error = OCPCValid.ValidAddModel(unnamed);
            Assert.NotNull(error);
            Assert.Equal(99910, error.ErrorCode);
            Assert.Equal(Sem.OcpcEditor.TargetPackageName.Name, error.ColumnName);
        }

        [Fact]
        public void PlanAdd_NewPlan_ValidatedAsTheAddPopupSubmitsIt()
        {
            // PlanAdd.GetValue fills an MPlan (its schedule starts as the whole week, the schedule
            // dialog's "[]") and checks it per account with PlanValid.ValidModel: a named plan with a
            // budget and a region passes; an unnamed one stops the add.
            var plan = new MPlan { PlanName = "春季推广", PlanBudget = 100, Region = "[1000]", Schedule = Prilarix.Editor.BaiduSEM.Common.DafaultValueConfig.ScheduleAll };
            Assert.Null(PlanValid.ValidModel(plan, 7));

            plan.PlanName = "  ";
            var error = PlanValid.ValidModel(plan, 7);
            Assert.NotNull(error);
            Assert.Equal(901201, error.ErrorCode);
            Assert.Equal(Sem.PlanEditor.PlanName.Name, error.ColumnName);
        }

        [Fact]
        public void PlanIpExclude_NumericAddresses_PassTheColumnCheck()
        {
            // The plan's excluded IPs as the IP exclude popup saves them (a JSON list): plain dotted
            // addresses, a last-part range and the IPv6 form of the IP converter pass; a name does not.
            Assert.Null(PlanValid.ValidColumn(Sem.PlanEditor.ExcludeIp, "[\"61.135.169.121\",\"192.168.1.*\",\"::ffff:C0A8:0101\"]"));
            var error = PlanValid.ValidColumn(Sem.PlanEditor.ExcludeIp, "[\"www.example.com\"]");
            Assert.NotNull(error);
            Assert.Equal(901273, error.ErrorCode);
        }
    

        private static readonly DBIndex Index = new DBIndex { SQLType = SqlType.Sqlite, Name = Sem.db_name };

        /// <summary> The update as the Bll queues it, run by hand on in-memory SQLite over the given rows. </summary>
        private static List<string> RunUpdate(Command update, string table, string columns, string rows, string select)
        {
            Assert.True(update.TryBuildFirstWhereClause(Index, false, n => n, (type, v) => v.ToString(), out string sets));
            string where = update.WhereBuilder.GetText(Index, ColumnNameStyle.Name);
            var result = new List<string>();
            Assert.True(new SqliteConnectionSource(Index, "Data Source=:memory:").InvokeWithConnection(conn =>
            {
                foreach (var sql in new[] { $"CREATE TABLE {table} ({columns})", $"INSERT INTO {table} VALUES {rows}", $"UPDATE {table} SET {sets}{where}", select })
                    using (DbCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = sql;
                        using (DbDataReader reader = cmd.ExecuteReader())
                            while (reader.Read())
                                result.Add(string.Join("|", Enumerable.Range(0, reader.FieldCount).Select(i => Convert.ToString(reader.GetValue(i)))));
                    }
            }));
            return result;
        }

        [Fact]
        public void GroupPauseEdit_UpdateTakesOnlyTheEditedGroupsRow()
        {
            // WordEditManager/GroupEdit → BGroup.UpdataEditor: each changed group queues
            // GroupEditor.Update({ "Id", groupId }, { column name, value }, { Status, code }); the
            // named Id is the row, so the other group keeps its values.
            var parameters = new ParameterArray
            {
                { "Id", 5L },
                { Sem.GroupEditor.Pause.Name, (object)1 }
            };
            parameters.Add(Sem.GroupEditor.Status.Name, (int?)201);
            var rows = RunUpdate(Sem.GroupEditor.Update(parameters), "GroupEditor", "Id, Pause, Status",
                "(5, 0, 200), (6, 0, 200)", "SELECT Id, Pause, Status FROM GroupEditor ORDER BY Id");
            Assert.Equal(new[] { "5|1|201", "6|0|200" }, rows);
        }

        [Fact]
        public void KeywordWordDelete_ClearsTheTextAndKeepsTheRowsOtherErrors()
        {
            // WordEditManager → BKeyword.WordEditDelete: the stored LocalStatus text is read, a delete
            // mark left as a number is cleared, the empty keyword's check is merged in under its
            // column, and the update takes the keyword's row by Id.
            string stored = "[{\"ColumnName\":\"PcDestinationUrl\",\"ErrorCode\":7}]";
            var models = ValidCommon.GetLocalStatusModel(KeywordValid.ValidColumn(Sem.KeywordEditor.Keyword, "", null),
                BLocalRoleHelper.GetListLocalStatus(LocalStatuses.Clear(stored)), Sem.KeywordEditor.Keyword.Name);
            Assert.Empty(BLocalRoleHelper.GetListLocalStatus(LocalStatuses.Clear("3")));

            var para = new ParameterArray();
            para.Add(Sem.KeywordEditor.Id, 7L, false);
            para.Add(Sem.KeywordEditor.Keyword, "", false);
            para.Add(Sem.KeywordEditor.LocalStatus, models.SerializeObject(), false);
            Command update = Sem.KeywordEditor.Update(para);
            update.WhereBuilder.Add(Sem.KeywordEditor.Id, 7L);
            var rows = RunUpdate(update, "KeywordEditor", "Id, Keyword, LocalStatus",
                "(7, '鲜花', '" + stored + "'), (8, '花店', '')", "SELECT Id, Keyword, LocalStatus FROM KeywordEditor ORDER BY Id");

            Assert.Equal(2, rows.Count);
            Assert.StartsWith("7||", rows[0]);
            var written = MyJson.Deserialize<List<Prilarix.Editor.BaiduSEM.Common.LocalStatusModel>>(rows[0].Substring(3));
            Assert.Contains(written, m => m.ColumnName == "PcDestinationUrl" && m.ErrorCode == 7);
            Assert.Contains(written, m => m.ColumnName == Sem.KeywordEditor.Keyword.Name);
            Assert.Equal("8|花店|", rows[1]);
        }
    }
}
