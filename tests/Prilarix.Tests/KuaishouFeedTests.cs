using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using QuaveNor;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// The Kuaishou feed client's (003) typed API layer: a group edit as the unit create request that
    /// 003 Group sends (money in thousandths of a yuan, days as plain dates, targeting copied by name), and
    /// the page-group list sent with the account's credentials to a stand-in server on 127.0.0.1.
    /// </summary>
    public class KuaishouFeedTests
    {
        [Fact]
        public void GwGroupList_PostsTheAccountWithItsToken_AndReadsTheGroups()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            string host = QuaveNor.Kuaishou.Config.ApiHost;
            try
            {
                var seen = Task.Run(() =>
                {
                    var ctx = listener.GetContext();
                    string body;
                    using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) body = r.ReadToEnd();
                    string token = ctx.Request.Headers["Access-Token"];
                    var bytes = Encoding.UTF8.GetBytes("{\"code\":0,\"data\":{\"details\":[{\"group_id\":\"g7\",\"group_name\":\"home\",\"page_list\":[{\"out_page_id\":\"p1\",\"enable\":1}]}]}}");
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    ctx.Response.Close();
                    return token + "|" + body;
                });
                QuaveNor.Kuaishou.Config.ApiHost = "http://127.0.0.1:" + port;
                ConfigEvents.AuthKuaishou = (AuthType type, Auth a, out AuthKuaishou header) =>
                {
                    header = new AuthKuaishou { AccountId = a.AccountId, AccessToken = "t" + a.AccountId };
                    return AuthStatus.Normal;
                };

                var auth = Auth.GetAuth(EPlatform.KuaiShou, 42L);
                var ret = QuaveNor.Kuaishou.Gw.Group.List.Post(auth, new QuaveNor.Kuaishou.Gw.Group.List.Model { advertiser_id = 42, page = 1, page_size = 200 });

                Assert.StartsWith("t42|", seen.Result);
                Assert.Contains("\"advertiser_id\":42", seen.Result);
                Assert.Equal(EStatus.Success, ret.Status);
                Assert.Equal("g7", ret.Data.details[0].group_id);
                Assert.Equal("p1", ret.Data.details[0].page_list[0].out_page_id);
            }
            finally
            {
                ConfigEvents.AuthKuaishou = null;
                QuaveNor.Kuaishou.Config.ApiHost = host;
                listener.Close();
            }
        }

        [Fact]
        public void GroupEdit_ToCreateReq_SendsMoneyInThousandths_AndCopiesTheTargeting()
        {
            var edit = new GroupEdit
            {
                AccountId = 9,
                PlanId = 77,
                GroupName = "g1",
                Bid = 1.2345,
                DayBudget = 300,
                BeginTime = new System.DateTime(2026, 3, 5, 14, 30, 0),
                Target = new Target { Region = new long[] { 11, 12 }, DistrictIds = new long[] { 3 }, Age = new Age { Min = 18, Max = 40 } },
            };

            var req = edit.ToCreateReq();

            Assert.Equal(9, req.advertiser_id);
            Assert.Equal(77, req.campaign_id);
            Assert.Equal(1234, req.bid);
            Assert.Equal(300000, req.day_budget);
            Assert.Null(req.cpa_bid);
            Assert.Equal("2026-03-05", req.begin_time);
            Assert.Equal(new long[] { 11, 12 }, req.target.region);
            Assert.Equal(new long[] { 3 }, req.target.district_ids);
            Assert.Equal(18, req.target.age.min);
        }
    }
}
