using Prilarix.Common;
using Prilarix.Common.Encryptor;
using QuaveNor.Ellanix.V4;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// 063 QuaveNor.Ellanix.V4.Permission: the permission query that gates copy, edit and add in the
    /// clients, against a plain stand-in of the account server on 127.0.0.1 (EllanixConfig.BaseUrl).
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
    }
}
