using System;
using QuaveNor;
using Xunit;
using QC = QuaveNor.Feed.Qianchuan;

namespace Prilarix.Tests
{
    /// <summary>
    /// QianChuan client (issue 28): the SDK calls its screens make (account refresh, plan budget),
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
    }
}
