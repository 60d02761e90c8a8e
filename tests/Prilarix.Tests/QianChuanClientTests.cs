using System;
using QuaveNor;
using Xunit;
using QC = QuaveNor.Feed.Qianchuan;

namespace Prilarix.Tests
{
    /// <summary>
    /// QianChuan client: the SDK calls its screens make (account refresh, plan budget, group
    /// create and delete, creative pause),
    /// against a stand-in server on 127.0.0.1 that the SDK's API host setting points at.
    /// </summary>
    public class QianChuanClientTests
    {
        internal static T WithToken<T>(StandIn server, Func<T> call)
        {
            var saved = ConfigEvents.AuthQianchuan;
            var host = QC.Config.ApiHost;
            QC.Config.ApiHost = server.Url;
            ConfigEvents.AuthQianchuan = (AuthType type, Auth auth, out AuthQianchuan header) =>
            {
                header = new AuthQianchuan { AccountId = auth.AccountId, AccessToken = "tok" };
                return AuthStatus.Normal;
            };
            try { return call(); }
            finally { ConfigEvents.AuthQianchuan = saved; QC.Config.ApiHost = host; }
        }

        [Fact]
        public void AccountRefresh_PostsWithTheAccountToken_ReadsTheAccount()
        {
            using (var server = new StandIn(req => "{\"code\":0,\"message\":\"OK\",\"data\":{\"list\":[{\"AccountId\":42,\"AccountName\":\"shop\",\"Balance\":88.5}]}}"))
            {
                var r = WithToken(server, () => QC.Account.Info(42));

                var seen = server.Requests[0];
                Assert.Equal("POST", seen.Method);
                Assert.Equal("/qianchuan/account/info/", seen.PathAndQuery);
                Assert.Equal("tok", seen.Headers["Access-Token"]);
                Assert.Equal(EStatus.Success, r.Status);
                Assert.Equal("shop", r.Datas[0].AccountName);
                Assert.Equal(88.5, r.Datas[0].Balance);
            }
        }

        [Fact]
        public void PlanBudget_RefusedByThePlatform_AnswersItsMessage()
        {
            using (var server = new StandIn(req => "{\"code\":40001,\"message\":\"budget too low\"}"))
            {
                var r = WithToken(server, () => QC.Plan.UpdateBudget(42, new[] { new QC.PlanBudgetEdit { AccountId = 42, PlanId = 7, Budget = 1 } }));

                Assert.Contains("\"PlanId\":7", server.Requests[0].Body);
                Assert.NotEqual(EStatus.Success, r.Status);
                Assert.Equal("budget too low", r.Message);
            }
        }

        [Fact]
        public void GroupDelete_PostsTheGroupIds_ReadsEachGroupsError()
        {
            // GroupControl's delete: Group.EditPaused with status DELETE; it logs each group's error text.
            using (var server = new StandIn(req => "{\"code\":0,\"message\":\"OK\",\"data\":{\"list\":[{\"GroupId\":5,\"Errors\":[{\"ErrorCode\":1,\"ErrorMessage\":\"in use\"}]}]}}"))
            {
                var r = WithToken(server, () => QC.Group.EditPaused(42, QC.EGroupStatus.DELETE, new long[] { 5, 6 }));

                Assert.Equal("/qianchuan/group/edit_paused/", server.Requests[0].PathAndQuery);
                Assert.Contains("\"GroupIds\":[5,6]", server.Requests[0].Body);
                Assert.Equal(EStatus.Success, r.Status);
                Assert.Equal("in use", r.Datas[0].Errors[0].Message);
            }
        }

        [Fact]
        public void GroupCreate_PostsTheNewGroups_ReadsTheirIds()
        {
            // GroupControl's create: Group.Add per account, then each new group is listed by the id answered.
            using (var server = new StandIn(req => "{\"code\":0,\"message\":\"OK\",\"data\":{\"list\":[{\"AccountId\":42,\"GroupId\":77,\"GroupName\":\"spring\"}]}}"))
            {
                var r = WithToken(server, () => QC.Group.Add(42, new QC.GroupEdit { AccountId = 42, GroupName = "spring", Budget = 300 }));

                Assert.Equal("/qianchuan/group/add/", server.Requests[0].PathAndQuery);
                Assert.Contains("\"GroupName\":\"spring\"", server.Requests[0].Body);
                Assert.Equal(EStatus.Success, r.Status);
                Assert.Equal(77L, r.Datas[0].GroupId);
            }
        }

        [Fact]
        public void IdeaPause_PostsTheIdeaIdsAndStatus()
        {
            // IdeaControl's pause/enable: Idea.UpdateStatus for the selected creatives of an account.
            using (var server = new StandIn(req => "{\"code\":0,\"message\":\"OK\",\"data\":{\"list\":[]}}"))
            {
                var r = WithToken(server, () => QC.Idea.UpdateStatus(42, new long[] { 9 }, QC.EIdeaOptStatus.DISABLE));

                Assert.Equal("/qianchuan/idea/update_status/", server.Requests[0].PathAndQuery);
                Assert.Contains("\"IdeaIds\":[9]", server.Requests[0].Body);
                Assert.Equal(EStatus.Success, r.Status);
            }
        }

        [Fact]
        public void PlanCreateAndCopy_PostsThePlan_ReadsTheNewId()
        {
            // PlanControl's create and copy submit: AddPlans runs Plan.Add for each plan of an account.
            using (var server = new StandIn(req => "{\"code\":0,\"message\":\"OK\",\"data\":{\"list\":[{\"AccountId\":42,\"PlanId\":501,\"PlanName\":\"copy of 7\"}]}}"))
            {
                var r = WithToken(server, () => QC.Plan.Add(42, new QC.PlanEdit { AccountId = 42, GroupId = 5, PlanName = "copy of 7" }));

                Assert.Equal("/qianchuan/plan/add/", server.Requests[0].PathAndQuery);
                Assert.Contains("\"PlanName\":\"copy of 7\"", server.Requests[0].Body);
                Assert.Equal(EStatus.Success, r.Status);
                Assert.Equal(501L, r.Datas[0].PlanId);
            }
        }

        [Fact]
        public void PlanEditOnlineAndDelete_PostThePlans_EditRefusalAnswersItsMessage()
        {
            // PlanControl's online edits (Plan.Edit per plan, failures to the progress log) and its delete (Plan.Delete).
            using (var server = new StandIn(req => req.PathAndQuery.Contains("edit")
                ? "{\"code\":40002,\"message\":\"name taken\"}"
                : "{\"code\":0,\"message\":\"OK\",\"data\":{\"list\":[]}}"))
            {
                var edit = WithToken(server, () => QC.Plan.Edit(42, new[] { new QC.PlanEdit { AccountId = 42, PlanId = 7, PlanName = "renamed" } }));
                var delete = WithToken(server, () => QC.Plan.Delete(42, new long[] { 7, 8 }));

                Assert.Equal("/qianchuan/plan/edit/", server.Requests[0].PathAndQuery);
                Assert.Contains("\"PlanName\":\"renamed\"", server.Requests[0].Body);
                Assert.NotEqual(EStatus.Success, edit.Status);
                Assert.Equal("name taken", edit.Message);
                Assert.Equal("/qianchuan/plan/delete/", server.Requests[1].PathAndQuery);
                Assert.Contains("\"PlanIds\":[7,8]", server.Requests[1].Body);
                Assert.Equal(EStatus.Success, delete.Status);
            }
        }

        [Fact]
        public void TrialRequestAndBatchPermission_AreRefused()
        {
            // ApplyForATrial's request (the gate behind copy/edit/add) stays closed: not Success, not the pending code 901004.
            var r = QuaveNor.Ellanix.V4.UserTrial.Post(new QuaveNor.Ellanix.V4.UserTrial.PostModel { AppId = 308, SourceAppId = 308, Name = "user" });

            Assert.NotEqual(QuaveNor.Ellanix.V4.ResutStatus.Success, r.Status);
            Assert.NotEqual(901004, r.Header.Code);
            // MainControl's batch drawer asks the module permission first; it stays refused.
            Assert.False(Prilarix.QianChuan.Client.Common.AuthorityManager.Perform(Prilarix.QianChuan.Client.Common.EPermissionOper.MoreOperation));
        }

        [Fact]
        public void ColumnSetup_ListsCopiesOfTheDefaults_AndTheSavedTextReadsBack()
        {
            // ColumnConfig lists a grid's columns from GetModels; SaveColumnConfig stores InitColumn's layout as JSON that GetColumnConfig reads back.
            var plan = Prilarix.QianChuan.Client.Common.ColumnConfigHelper.GetModels(Prilarix.QianChuan.Model.ColumnConfigEnum.广告列表);
            Assert.Equal("State", plan[0].ColumnName);
            plan[0].IsShow = true;
            Assert.False(Prilarix.QianChuan.Client.Common.ColumnConfigHelper.GetModels(Prilarix.QianChuan.Model.ColumnConfigEnum.广告列表)[0].IsShow);

            var defaults = Prilarix.QianChuan.Client.Common.ColumnConfigHelper.InitColumn();
            Assert.Single(defaults[(int)Prilarix.QianChuan.Model.ColumnConfigEnum.单元列表].FindAll(c => c.ColumnName == "StateText"));
            var text = Prilarix.Common.MyJson.SerializeObjectIgnoreNull(defaults, "");
            var back = Prilarix.Common.MyJson.Deserialize<System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<Prilarix.ExControl.ExColumnConfigModel>>>(text);
            Assert.Equal(defaults.Count, back.Count);
            Assert.Equal("Balance.RealTimeBalance", back[(int)Prilarix.QianChuan.Model.ColumnConfigEnum.账户列表][2].ColumnName);
            Assert.True(back[(int)Prilarix.QianChuan.Model.ColumnConfigEnum.账户列表][2].IsFixed);
        }

        [Fact]
        public void ColumnSetup_ALayoutSavedWithoutAGridsType_GivesThatTypeItsDefaultColumns()
        {
            // AccountControl asks GetColumnConfig for the report columns, then the account list; the user's
            // saved layout (308) predates the report type. That type takes its defaults, the account list
            // keeps its saved columns.
            var layout = Prilarix.QianChuan.Client.Common.ColumnConfigHelper.InitColumn();
            layout.Remove((int)Prilarix.QianChuan.Model.ColumnConfigEnum.更多报表);
            var account = layout[(int)Prilarix.QianChuan.Model.ColumnConfigEnum.账户列表];
            account.ForEach(c => c.IsShow = true);
            var setting = Prilarix.Data.V3.Config.DefaultSetting;
            var server = Prilarix.Data.V3.Operation.Server;
            var dbFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "qc-columns-" + Guid.NewGuid().ToString("N") + ".db");
            Prilarix.Data.V3.Config.DefaultSetting = name => new Prilarix.Data.V3.DBSetting(Prilarix.Data.V3.SqlType.Sqlite, "Data Source=" + dbFile);
            Prilarix.Data.V3.Operation.Server = new SavedLayoutStore(server, Prilarix.Common.MyJson.SerializeObjectIgnoreNull(layout, ""));
            try
            {
                var columns = Prilarix.QianChuan.Client.Common.ColumnConfigHelper.GetColumnConfig(
                    new System.Collections.Generic.List<Prilarix.QianChuan.Model.ColumnConfigEnum> { Prilarix.QianChuan.Model.ColumnConfigEnum.Base, Prilarix.QianChuan.Model.ColumnConfigEnum.Account }, out int fixedCount);

                var report = Prilarix.QianChuan.Client.Common.ColumnConfigHelper.GetModels(Prilarix.QianChuan.Model.ColumnConfigEnum.更多报表).FindAll(c => c.IsShow);
                Assert.NotEmpty(report);
                Assert.Equal(report.Count + account.Count, columns.Count);
                Assert.All(report, c => Assert.Contains(columns, r => r.ColumnName == c.ColumnName && r.Type == c.Type));
                Assert.All(account, c => Assert.Contains(columns, r => r.ColumnName == c.ColumnName && r.Type == c.Type));
                Assert.Equal(report.FindAll(c => c.IsFixed).Count + account.FindAll(c => c.IsFixed).Count, fixedCount);
            }
            finally
            {
                Prilarix.Data.V3.Operation.Server = server;
                Prilarix.Data.V3.Config.DefaultSetting = setting;
                try { System.IO.File.Delete(dbFile); } catch (System.IO.IOException) { }
            }
        }

        /// <summary> The user's store as the column setup reads it: the read of a user setting (OperValue) answers the saved layout text; all else goes to the real store. </summary>
        internal sealed class SavedLayoutStore : Prilarix.Data.V3.IOperation
        {
            private readonly Prilarix.Data.V3.IOperation real;
            private readonly string text;
            public SavedLayoutStore(Prilarix.Data.V3.IOperation real, string text) { this.real = real; this.text = text; }
            public object ExecuteScalar(Prilarix.Data.V3.DBIndex index, string sqlCommand) => sqlCommand.Contains("OperValue") ? text : real.ExecuteScalar(index, sqlCommand);
            public object ExecuteScalarWithNewConn(Prilarix.Data.V3.DBIndex index, string sqlCommand) => real.ExecuteScalarWithNewConn(index, sqlCommand);
            public int ExecuteNonQuery(Prilarix.Data.V3.DBIndex index, params string[] sqlTexts) => real.ExecuteNonQuery(index, sqlTexts);
            public void AsyncExecuteNonQuery(Prilarix.Data.V3.DBIndex index, string sqltext) => real.AsyncExecuteNonQuery(index, sqltext);
            public Prilarix.Data.V3.DataReader ExecuteDataReader(Prilarix.Data.V3.DBIndex index, string sqlText) => real.ExecuteDataReader(index, sqlText);
            public Prilarix.Data.V3.DBSetting GetSetting(string dbName) => real.GetSetting(dbName);
            public bool ConnectionClose(Prilarix.Data.V3.DBIndex index) => real.ConnectionClose(index);
            public int GetVersion(Prilarix.Data.V3.DBIndex index) => real.GetVersion(index);
            public int SetVersion(Prilarix.Data.V3.DBIndex index, int version) => real.SetVersion(index, version);
            public System.Collections.Generic.List<Prilarix.Data.V3.MTableIndex> GetTableIndexs(Prilarix.Data.V3.DBIndex index, string tablename) => real.GetTableIndexs(index, tablename);
            public System.Collections.Generic.List<Prilarix.Data.V3.MColumn> GetColumns(Prilarix.Data.V3.DBIndex index, string tablename) => real.GetColumns(index, tablename);
            public void OpenNewConn(Prilarix.Data.V3.DBIndex index, string aPath) => real.OpenNewConn(index, aPath);
        }

        [Fact]
        public void AdvancedSearch_EachConditionOnTheGroupTableIsAndedIntoTheWhere()
        {
            // GroupControl's GetFilterWhereBuilder: AdvSearchManager.FilterValue per template condition, joined with And.
            var like = new Prilarix.Control.MSearchFilterItem { FilterSign = Prilarix.Control.EFilterSign.Like };
            like.AddValue("spring");
            var ids = new Prilarix.Control.MSearchFilterItem { FilterSign = Prilarix.Control.EFilterSign.Equal };
            ids.AddValue(5L);
            ids.AddValue(6L);
            var where = new Prilarix.Data.V3.WhereBuilder();
            where.And(Prilarix.ExControl.AdvSearchManager.FilterValue(Prilarix.Data.V3.QianChuan.GroupList.GroupName, like));
            where.And(Prilarix.ExControl.AdvSearchManager.FilterValue(Prilarix.Data.V3.QianChuan.GroupList.GroupId, ids));

            var text = where.GetText(new Prilarix.Data.V3.DBIndex { SQLType = Prilarix.Data.V3.SqlType.Sqlite, Name = "qianchuan", Plat = 11 }, Prilarix.Data.V3.ColumnNameStyle.Name);
            Assert.Contains("GroupName LIKE '%spring%'", text);
            Assert.Contains("GroupId IN (5,6)", text);
            Assert.Contains(" AND ", text.ToUpperInvariant());
        }

        [Fact]
        public void ReportDownload_SplitsTheRangeIntoWeekSlices()
        {
            // ReportControl's CreateDownloadTask: ReportManager.SplitDownReport(range, 7), each slice asked on its own.
            var slices = new System.Collections.Generic.List<QuaveNor.DownReport>(QuaveNor.ReportManager.SplitDownReport(
                new QuaveNor.DownReport { StartDate = new DateTime(2026, 1, 1), EndDate = new DateTime(2026, 1, 20) }, 7));

            Assert.Equal(3, slices.Count);
            Assert.Equal(new DateTime(2026, 1, 7), slices[0].EndDate);
            Assert.Equal(new DateTime(2026, 1, 15), slices[2].StartDate);
            Assert.Equal(new DateTime(2026, 1, 20), slices[2].EndDate);
        }

        [Fact]
        public void GroupBudgetAndRename_PostTheGroupEdits()
        {
            // GroupControl's budget submit and GroupEditControl's rename: Group.Edit with the groups of one account.
            using (var server = new StandIn(req => "{\"code\":0,\"message\":\"OK\",\"data\":{\"list\":[]}}"))
            {
                var r = WithToken(server, () => QC.Group.Edit(42, new[] { new QC.GroupEdit { AccountId = 42, GroupId = 5, GroupName = "autumn", Budget = 500 } }));

                Assert.Equal("/qianchuan/group/edit/", server.Requests[0].PathAndQuery);
                Assert.Contains("\"GroupName\":\"autumn\"", server.Requests[0].Body);
                Assert.Contains("\"Budget\":500", server.Requests[0].Body);
                Assert.Equal(EStatus.Success, r.Status);
            }
        }
    }
}
