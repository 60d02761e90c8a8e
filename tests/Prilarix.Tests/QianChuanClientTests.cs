using System;
using QuaveNor;
using Xunit;
using QC = QuaveNor.Feed.Qianchuan;

namespace Prilarix.Tests
{
    /// <summary>
    /// QianChuan client (issue 28): the SDK calls its screens make (account refresh, plan budget, group
    /// create and delete, creative pause),
    /// against a stand-in server on 127.0.0.1 that the SDK's API host setting points at.
    /// </summary>
    public class QianChuanClientTests
    {
        static T WithToken<T>(StandIn server, Func<T> call)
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
    }
}
