using System;
using System.Collections.Generic;
using System.IO;
using Prilarix.Common;
using Prilarix.Common.Encryptor;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM;
using Prilarix.Editor.SogouSEM.Bll;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.ExControl;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// Sogou SEM editor: routes from the 030 screens into 029, on the account's local store
    /// (SogouJobRoutesTests' fixture), and the shell's payment notice into the editor's permission query.
    /// </summary>
    public class SogouRouteTests : StoreTests
    {
        private const long Acc = 8814;

        public SogouRouteTests()
        {
            DBKeyHelper.GetTableIndex(Acc);   // the account's store is set up first
            store.Written.Clear();
            store.Read.Clear();
        }

        [Fact]
        public void KeywordUrlEdit_PcChoiceRewritesOnlyThePcLink()
        {
            // ModuleURLEdit's range choice "电脑推广URL" (its columns from UrlEditSource.KeywordEditSource) →
            // UrlEditManager → BKeyword.UrlEdit: the PC link gets the query, the mobile link is left.
            var k = Sem.KeywordEditor;
            store.Header = new[] { k.KeywordId.Name, k.AdGroupId.Name, k.PlanId.Name, k.GroupId.Name, k.Keyword.Name, k.Tag.Name, k.LocalStatus.Name,
                k.PcDestinationUrl.Name, k.MobileDestinationUrl.Name, k.ParentId.Name };
            store.Rows.Add(new DataReaderValue[] { 5001L, 500L, 50L, 500L, "鲜花", 0, "", "http://a.com/p", "http://m.a.com/p", 0L });
            var chosen = new GetExSelectedModel { GetDic = new Dictionary<long, List<long>> { { Acc, new List<long> { 5001 } } }, mIndexs = new List<SearchIndex>() };

            var url = new URLEditModel { URLOpt = EURLEditOpt.Append, Str = "?from=sg", Columns = UrlEditSource.KeywordEditSource["电脑推广URL"].Column };
            BKeyword.UrlEdit(null, Acc, chosen, url, out List<long> plans, out List<long> groups);

            Assert.Contains(store.Written, s => s.Contains("http://a.com/p?from=sg"));
            Assert.DoesNotContain(store.Written, s => s.Contains("http://m.a.com/p?from=sg"));
        }

        [Fact]
        public void IdeaUrlEdit_PcChoiceRewritesOnlyThePcLink()
        {
            // ModuleURLEdit's range choice "电脑推广URL" for ideas (UrlEditSource.IdeaEditSource) → UrlEditManager →
            // BIdea.UrlEdit: the PC link gets the query, the mobile link is left.
            var i = Sem.IdeaEditor;
            store.Header = new[] { i.IdeaId.Name, i.GroupId.Name, i.AdgroupId.Name, i.PlanId.Name, i.LocalStatus.Name, i.SystemStatus.Name,
                i.PcDestinationUrl.Name, i.MobileDestinationUrl.Name };
            store.Rows.Add(new DataReaderValue[] { 6001L, 600L, 600L, 60L, "", 0, "http://a.com/i", "http://m.a.com/i" });
            var chosen = new GetExSelectedModel { GetDic = new Dictionary<long, List<long>> { { Acc, new List<long> { 6001 } } }, mIndexs = new List<SearchIndex>() };

            var url = new URLEditModel { URLOpt = EURLEditOpt.Append, Str = "?from=sg", Columns = UrlEditSource.IdeaEditSource["电脑推广URL"].Column };
            BIdea.UrlEdit(null, Acc, chosen, url, out List<long> plans, out List<long> groups);

            Assert.Contains(store.Written, s => s.Contains("http://a.com/i?from=sg"));
            Assert.DoesNotContain(store.Written, s => s.Contains("http://m.a.com/i?from=sg"));
        }

        [Fact]
        public void PaymentNotice_AsksTheServerAgainForTheEditorsRight()
        {
            // AppInitializer's IpcClient.RecvEvent.Soft.PayComplete → WorkPanel._IpcClient_PayComplete → 029
            // PermissionHelper.PayComplete: the Sogou editor's product (156) is queried again; the stand-in denies it.
            var baseUrl = QuaveNor.Ellanix.V4.EllanixConfig.BaseUrl;
            try
            {
                var denial = MyEncryptor.ServerApi.MyEncryption(MyJson.SerializeObject(new { Status = 2, Header = new { Code = 403, Msg = "" } }));
                using (var standIn = new StandIn(seen => denial))
                {
                    QuaveNor.Ellanix.V4.EllanixConfig.BaseUrl = standIn.Url;
                    Prilarix.Editor.SogouSEM.Client.WorkPanel._IpcClient_PayComplete(new Prilarix.IPC.IpcReqHead(), new Prilarix.IPC.ReqPayComplete { ProductID = 156 });
                    Assert.Equal("/156", Assert.Single(standIn.Requests).PathAndQuery);
                }
            }
            finally
            {
                QuaveNor.Ellanix.V4.EllanixConfig.BaseUrl = baseUrl;
            }
        }
    }
}
