using Prilarix.Common;
using Prilarix.Common.Encryptor;
using QuaveNor.Ellanix.V4;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// 063 QuaveNor.Ellanix.V4.Permission: the permission query that gates copy, edit and add in the
    /// clients, against a plain stand-in of the account server on 127.0.0.1 (EllanixConfig.BaseUrl);
    /// and the account server's sign-in (Logon, at EllanixConfig.BaseUrlSso) and organisation list
    /// (Organization, at BaseUrl).
    /// </summary>
    public class EllanixTests
    {
        public class EditorDetail
        {
            public bool Editor { get; set; }
        }

        // The client asks the server (GET, product id after the base address, the SDK's headers); the
        // stand-in answers "no permission", so the product stays closed, and a server that cannot be
        // reached leaves it closed too. (The server key of the SDK's encryptor is a placeholder, so no
        // reply can grant a product here.)
        [Fact]
        public void Permission_AsksTheServer_NoPermissionKeepsTheGateClosed()
        {
            var baseUrl = EllanixConfig.BaseUrl;
            try
            {
                var denial = MyEncryptor.ServerApi.MyEncryption(MyJson.SerializeObject(new { Status = 2, Header = new { Code = 403, Msg = "" } }));
                using (var server = new StandIn(seen => denial))
                {
                    EllanixConfig.BaseUrl = server.Url;
                    var denied = Permission.Get<EditorDetail>(154);
                    Assert.NotEqual(ResutStatus.Success, denied.Status);
                    Assert.Null(denied.Data);
                    Assert.Single(server.Requests);
                    Assert.Equal("GET", server.Requests[0].Method);
                    Assert.Equal("/154", server.Requests[0].PathAndQuery);
                    Assert.Equal("4.47.1124.1138", server.Requests[0].Headers["SdkVersion"]);
                }

                EllanixConfig.BaseUrl = "http://127.0.0.1:9/";
                var unreachable = Permission.Get<EditorDetail>(154);
                Assert.Equal(ResutStatus.SystemFailure, unreachable.Status);
                Assert.Null(unreachable.Data);
            }
            finally
            {
                EllanixConfig.BaseUrl = baseUrl;
            }
        }

        // Sign-in: a user name with an "@" is posted to the e-mail route, any other to the mobile
        // route. The stand-in echoes what it got; that is no answer the client can read (the SDK's
        // server key is a placeholder), so the sign-in fails and no token is kept.
        [Fact]
        public void Login_PostsToTheRouteOfTheUserName_AnUnreadableAnswerKeepsNoToken()
        {
            var sso = EllanixConfig.BaseUrlSso;
            var token = EllanixConfig.GetAccessToken();
            try
            {
                using (var server = new StandIn(seen => seen.Body))
                {
                    EllanixConfig.BaseUrlSso = server.Url;
                    EllanixConfig.SetAccessToken(null);

                    var byMail = Logon.Login(new LoginInfo { UserName = "a@b.example", Password = "pw" });
                    var byPhone = Logon.Login(new LoginInfo { UserName = "13800000000", Password = "pw" });

                    Assert.Equal(new[] { "POST /SubAccount/login/email", "POST /SubAccount/login/mobile" },
                        server.Requests.ConvertAll(q => q.Method + " " + q.PathAndQuery).ToArray());
                    Assert.Equal("4.47.1124.1138", server.Requests[0].Headers["SdkVersion"]);
                    Assert.Equal(ResutStatus.SystemFailure, byMail.Status);
                    Assert.Equal(ResutStatus.SystemFailure, byPhone.Status);
                    Assert.Null(EllanixConfig.GetAccessToken());
                }
            }
            finally
            {
                EllanixConfig.BaseUrlSso = sso;
                EllanixConfig.SetAccessToken(token);
            }
        }

        // Organisations: the list is asked for with the search and the page in the query; a page
        // that cannot be read ends the paging with no list. (Organization reads the address once,
        // when first used, so this test touches none of its fields before the call.)
        [Fact]
        public void GetOrganizations_AsksThePageWithTheSearch_AnUnreadablePageGivesNoList()
        {
            var baseUrl = EllanixConfig.BaseUrl;
            try
            {
                using (var server = new StandIn(seen => seen.PathAndQuery))
                {
                    EllanixConfig.BaseUrl = server.Url;

                    var r = Organization.GetOrganizations("org");

                    var seen1 = Assert.Single(server.Requests);
                    Assert.Equal("GET", seen1.Method);
                    Assert.StartsWith("/?", seen1.PathAndQuery);
                    Assert.Contains("Page=1&PageSize=100&Search=org", seen1.PathAndQuery);
                    Assert.Equal(ResutStatus.SystemFailure, r.Status);
                    Assert.Null(r.Data);
                }
            }
            finally
            {
                EllanixConfig.BaseUrl = baseUrl;
            }
        }

        // Paging (as the organisation, account and tag lists page): a server that leaves the
        // next-page flag unset ends the list at its first empty page. (The stand-in page fails
        // from page 4 on, so a pager that kept asking shows as a failure, not a hang.)
        [Fact]
        public void Paging_AnEmptyPageEndsTheList_WhenTheNextPageFlagIsUnset()
        {
            var asked = new System.Collections.Generic.List<int>();
            var all = Paging.PageCollector.FetchAllPages<EditorDetail>((page, pageSize) =>
            {
                asked.Add(page);
                if (page > 3) return new Result<ResultSearch<EditorDetail>> { Status = ResutStatus.Failure };
                var items = page == 1 ? new[] { new EditorDetail { Editor = true } } : new EditorDetail[0];
                return new Result<ResultSearch<EditorDetail>> { Status = ResutStatus.Success, Data = new ResultSearch<EditorDetail> { Items = items } };
            });

            Assert.Equal(ResutStatus.Success, all.Status);
            Assert.True(Assert.Single(all.Data).Editor);
            Assert.Equal(new[] { 1, 2 }, asked.ToArray());
        }
    }
}
