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

        // The account server's reply, encrypted with the SDK's server key as HttpOper reads it.
        static string Reply(long code, object data)
        {
            return MyEncryptor.ServerApi.MyEncryption(MyJson.SerializeObject(new { Status = 0, Header = new { Code = code, Msg = "" }, Data = data }));
        }

        // The stand-in answers "no permission": the product stays closed. Only this test's own
        // stand-in that grants the product opens it; a server that cannot be reached leaves it closed.
        [Fact]
        public void Permission_NoPermissionAnswer_KeepsTheGateClosed_OnlyTheTestsGrantOpensIt()
        {
            var baseUrl = EllanixConfig.BaseUrl;
            try
            {
                using (var server = new StandIn(seen => Reply(403, null)))
                {
                    EllanixConfig.BaseUrl = server.Url;
                    var denied = Permission.Get<EditorDetail>(154);
                    Assert.Equal(ResutStatus.Failure, denied.Status);
                    Assert.Null(denied.Data);
                    Assert.Equal("GET", server.Requests[0].Method);
                    Assert.Equal("/154", server.Requests[0].PathAndQuery);
                }

                using (var server = new StandIn(seen => Reply(0, new { Detail = new { Editor = true } })))
                {
                    EllanixConfig.BaseUrl = server.Url;
                    var granted = Permission.Get<EditorDetail>(154);
                    Assert.Equal(ResutStatus.Success, granted.Status);
                    Assert.True(granted.Data.Detail.Editor);
                }

                EllanixConfig.BaseUrl = "http://127.0.0.1:9/";
                var unreachable = Permission.Get<EditorDetail>(154);
                Assert.NotEqual(ResutStatus.Success, unreachable.Status);
                Assert.Null(unreachable.Data);
            }
            finally
            {
                EllanixConfig.BaseUrl = baseUrl;
            }
        }
    }
}
