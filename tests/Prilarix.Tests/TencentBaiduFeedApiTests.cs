using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// The Tencent API client (001) and the Baidu feed API client (042) against a stand-in server on
    /// 127.0.0.1: the address setting (QuaveNor.Tencent.Config.ApiHost, QuaveNor.Baidu.Feed.Config.ApiHost)
    /// points at the stand-in, which answers from what it receives.
    /// </summary>
    public class TencentBaiduFeedApiTests
    {
        [Fact]
        public void Tencent_ImagesGet_SendsTokenAndQueryByGet_AndParsesTheList()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            string host = QuaveNor.Tencent.Config.ApiHost;
            try
            {
                var seen = Task.Run(() =>
                {
                    var ctx = listener.GetContext();
                    string method = ctx.Request.HttpMethod, path = ctx.Request.Url.AbsolutePath;
                    string token = ctx.Request.QueryString["access_token"], account = ctx.Request.QueryString["account_id"];
                    var bytes = Encoding.UTF8.GetBytes("{\"code\":0,\"data\":{\"list\":[{\"image_id\":\"img-" + account + "\"}]}}");
                    ctx.Response.ContentLength64 = bytes.Length;
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    ctx.Response.Close();
                    return (method, path, token, ctx.Request.QueryString["nonce"]);
                });
                QuaveNor.Tencent.Config.ApiHost = "http://127.0.0.1:" + port;

                var result = new QuaveNor.Tencent.Api.imagesService().Images_get(
                    new QuaveNor.Tencent.AuthHeader(9, "tok-1"), new QuaveNor.Tencent.Api.ImagesType_get { account_id = 9, page = 2 });

                var req = seen.Result;
                Assert.Equal("GET", req.method);
                Assert.Equal("/images/get", req.path);
                Assert.Equal("tok-1", req.token);
                Assert.False(string.IsNullOrEmpty(req.Item4));
                Assert.Equal(QuaveNor.Tencent.ResultStatus.Success, result.status);
                Assert.Equal("img-9", result.data.list[0].image_id);
            }
            finally
            {
                QuaveNor.Tencent.Config.ApiHost = host;
                listener.Stop();
            }
        }

        [Fact]
        public void BaiduFeed_GetAccountFeed_PostsHeaderAndFieldNames_AndParsesTheAccount()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            string host = QuaveNor.Baidu.Feed.Config.ApiHost;
            try
            {
                var seen = Task.Run(() =>
                {
                    var ctx = listener.GetContext();
                    string body;
                    using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) body = r.ReadToEnd();
                    bool named = body.Contains("\"username\":\"u-1\"");
                    var bytes = Encoding.UTF8.GetBytes("{\"header\":{\"desc\":\"OK\"},\"body\":{\"data\":[{\"userId\":" + (named ? 42 : 0) + ",\"balance\":1.5}]}}");
                    ctx.Response.ContentLength64 = bytes.Length;
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    ctx.Response.Close();
                    return (ctx.Request.HttpMethod, ctx.Request.Url.AbsolutePath, body);
                });
                QuaveNor.Baidu.Feed.Config.ApiHost = "http://127.0.0.1:" + port + "/";

                var result = new QuaveNor.Baidu.Feed.Api.AccountFeedService().getAccountFeed(
                    new QuaveNor.Baidu.Feed.AuthHeader { Username = "u-1", Password = "p", Token = "t" },
                    QuaveNor.Baidu.Feed.Api.AccountFeedService.Field.balance);

                var req = seen.Result;
                Assert.Equal("POST", req.HttpMethod);
                Assert.Equal("/management/getAccountFeed", req.AbsolutePath);
                Assert.Contains("\"accountFeedFields\":[\"balance\"]", req.body);
                Assert.Equal(QuaveNor.Baidu.Feed.ResultStatus.Success, result.status);
                Assert.Equal(42, result.FirstData().userId);
                Assert.Equal(1.5, result.FirstData().balance);
            }
            finally
            {
                QuaveNor.Baidu.Feed.Config.ApiHost = host;
                listener.Stop();
            }
        }

        /// <summary>
        /// Serves one request on a free port, answering with what <paramref name="answer"/> builds from
        /// the request (method, path and query, body); returns the address and what it saw.
        /// </summary>
        private static string Serve(Func<string, string> answer, out Task<(string method, string url, string body)> seen, out HttpListener listener)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var l = listener = new HttpListener();
            l.Prefixes.Add("http://127.0.0.1:" + port + "/");
            l.Start();
            seen = Task.Run(() =>
            {
                var ctx = l.GetContext();
                string body;
                using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) body = r.ReadToEnd();
                var bytes = Encoding.UTF8.GetBytes(answer(body));
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
                return (ctx.Request.HttpMethod, ctx.Request.RawUrl, body);
            });
            return "http://127.0.0.1:" + port;
        }

        [Fact]
        public void Tencent_CampaignsUpdate_PostsTheCampaignWithTheSignedQuery_AndParsesTheUpdatedId()
        {
            string host = QuaveNor.Tencent.Config.ApiHost;
            HttpListener listener = null;
            try
            {
                QuaveNor.Tencent.Config.ApiHost = Serve(body => "{\"code\":0,\"data\":{\"campaign_id\":" +
                    System.Text.RegularExpressions.Regex.Match(body, "\"campaign_id\":(\\d+)").Groups[1].Value + "}}", out var seen, out listener);

                var result = new QuaveNor.Tencent.Api.CampaignsService().Campaigns_update(new QuaveNor.Tencent.AuthHeader(9, "tok-1"),
                    new QuaveNor.Tencent.Api.CampaignsService.CampaignType_update { account_id = 9, campaign_id = 3301, campaign_name = "spring", daily_budget = 5000 });

                var req = seen.Result;
                Assert.Equal("POST", req.method);
                Assert.StartsWith("/campaigns/update?access_token=tok-1&timestamp=", req.url);
                Assert.Contains("&nonce=", req.url);
                Assert.Contains("\"account_id\":9", req.body);
                Assert.Contains("\"campaign_name\":\"spring\"", req.body);
                Assert.Contains("\"daily_budget\":5000", req.body);
                Assert.Equal(QuaveNor.Tencent.ResultStatus.Success, result.status);
                Assert.Equal(3301, result.data.campaign_id);
            }
            finally
            {
                QuaveNor.Tencent.Config.ApiHost = host;
                listener?.Stop();
            }
        }

        [Fact]
        public void BaiduFeed_UpdateCampaignFeed_PostsToTheServicesCommand_AndParsesTheCampaign()
        {
            string host = QuaveNor.Baidu.Feed.Config.ApiHost;
            HttpListener listener = null;
            try
            {
                QuaveNor.Baidu.Feed.Config.ApiHost = Serve(body => "{\"header\":{\"desc\":\"OK\"},\"body\":{\"data\":[{\"campaignFeedId\":" +
                    System.Text.RegularExpressions.Regex.Match(body, "\"campaignFeedId\":(\\d+)").Groups[1].Value + ",\"budget\":80.5}]}}",
                    out var seen, out listener) + "/json/feed/v1/";

                var result = new QuaveNor.Baidu.Feed.Api.CampaignFeedService().updateCampaignFeed(
                    new QuaveNor.Baidu.Feed.AuthHeader { Username = "u-1", Password = "p", Token = "t" },
                    new[] { new QuaveNor.Baidu.Feed.Api.CampaignFeedService.CampaignFeedType { campaignFeedId = 5071, budget = 80.5, pause = true } });

                var req = seen.Result;
                Assert.Equal("POST", req.method);
                Assert.Equal("/json/feed/v1/CampaignFeedService/updateCampaignFeed", req.url);
                Assert.Contains("\"username\":\"u-1\"", req.body);
                Assert.Contains("\"campaignFeedTypes\":[{\"campaignFeedId\":5071", req.body);
                Assert.Contains("\"pause\":true", req.body);
                Assert.Equal(QuaveNor.Baidu.Feed.ResultStatus.Success, result.status);
                Assert.Equal(5071, result.FirstData().campaignFeedId);
                Assert.Equal(80.5, result.FirstData().budget);
            }
            finally
            {
                QuaveNor.Baidu.Feed.Config.ApiHost = host;
                listener?.Stop();
            }
        }

        [Fact]
        public void BaiduFeed_AddVideo_SendsTheFileUnchanged_AndReadsTheTranscodedCopies()
        {
            string host = QuaveNor.Baidu.Feed.Config.ApiHost;
            HttpListener listener = null;
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "video-bytes");
            try
            {
                QuaveNor.Baidu.Feed.Config.ApiHost = Serve(body => "{\"header\":{\"desc\":\"OK\"},\"body\":{\"data\":[{\"videoid\":873668154646577888," +
                    "\"transferVideos\":[{\"id\":123159208226,\"videoid\":873668154646577888,\"transferStatus\":2}]}]}}", out var seen, out listener) + "/json/feed/v1/";

                var result = new QuaveNor.Baidu.Feed.Api.VideoUploadService().addVideo(
                    new QuaveNor.Baidu.Feed.AuthHeader { Username = "u-1", Password = "p", Token = "t" },
                    new QuaveNor.Baidu.Feed.Api.VideoUploadService.AddVideoRequest { file = file, @params = new QuaveNor.Baidu.Feed.Api.VideoUploadService.Params { format = "mp4", source = 1 } });

                var req = seen.Result;
                Assert.Equal("/FeedAppData/v3/videos/add", req.url);
                // The file part ends where the next delimiter's CRLF begins: no line break is added to its bytes.
                Assert.Contains("\r\n\r\nvideo-bytes\r\n--", req.body);
                Assert.Equal(QuaveNor.Baidu.Feed.ResultStatus.Success, result.status);
                Assert.Equal(123159208226L, result.FirstData().transferVideos[0].id);
            }
            finally
            {
                QuaveNor.Baidu.Feed.Config.ApiHost = host;
                listener?.Stop();
                File.Delete(file);
            }
        }

        [Fact]
        public void Tencent_DynamicCreativesGet_SendsAWholeJsonQuery_AndReadsTextMiniProgramIds()
        {
            string host = QuaveNor.Tencent.Config.ApiHost;
            HttpListener listener = null;
            try
            {
                QuaveNor.Tencent.Config.ApiHost = Serve(body => "{\"code\":0,\"data\":{\"list\":[{\"dynamic_creative_id\":71," +
                    "\"dynamic_creative_elements\":{\"title\":\"t\",\"mini_program_id\":\"gh_1a2b\",\"mini_program_path\":\"pages/index\"}}]}}", out var seen, out listener);

                var result = new QuaveNor.Tencent.Api.AdcreativesService().dynamic_creatives_get(new QuaveNor.Tencent.AuthHeader(9, "tok-1"),
                    new QuaveNor.Tencent.Api.AdcreativesService.dynamicCreativesRequest { account_id = 9, page = 1 });

                string url = Uri.UnescapeDataString(seen.Result.url);
                var query = Newtonsoft.Json.Linq.JObject.Parse(url.Substring(url.IndexOf("&{") + 1));
                Assert.Equal(9, (int)query["account_id"]);
                Assert.Equal(QuaveNor.Tencent.ResultStatus.Success, result.status);
                Assert.Equal("gh_1a2b", result.data.list[0].dynamic_creative_elements.mini_program_id);
                Assert.Equal("pages/index", result.data.list[0].dynamic_creative_elements.mini_program_path);
            }
            finally
            {
                QuaveNor.Tencent.Config.ApiHost = host;
                listener?.Stop();
            }
        }

        [Fact]
        public void Tencent_AdcreativeTemplatesGet_ReadsAnEnumPropertyObject()
        {
            string host = QuaveNor.Tencent.Config.ApiHost;
            HttpListener listener = null;
            try
            {
                QuaveNor.Tencent.Config.ApiHost = Serve(body => "{\"code\":0,\"data\":{\"list\":[{\"adcreative_template_id\":311,\"adcreative_elements\":[" +
                    "{\"name\":\"button_text\",\"enum_property\":{\"default\":\"BUY\",\"enumeration\":[{\"value\":\"BUY\"}]}}]}]}}", out var seen, out listener);

                var result = new QuaveNor.Tencent.Api.AdcreativesService().Adcreatives_Template_get(new QuaveNor.Tencent.AuthHeader(9, "tok-1"), 9);

                Assert.Equal(QuaveNor.Tencent.ResultStatus.Success, result.status);
                var element = result.data.list[0].adcreative_elements[0];
                Assert.Equal("button_text", element.name);
                Assert.Equal("{\"default\":\"BUY\",\"enumeration\":[{\"value\":\"BUY\"}]}", element.enum_property);
            }
            finally
            {
                QuaveNor.Tencent.Config.ApiHost = host;
                listener?.Stop();
            }
        }

        [Fact]
        public void Tencent_AdcreativeTemplateDetail_AsksTheDetailPath_AndSendsTheFlagsInLowercase()
        {
            string host = QuaveNor.Tencent.Config.ApiHost;
            HttpListener listener = null;
            try
            {
                QuaveNor.Tencent.Config.ApiHost = Serve(body => "{\"code\":0,\"data\":{\"list\":[]}}", out var seen, out listener);

                var result = new QuaveNor.Tencent.Api.AssistiveToolsService().getAdcreativeTemplateDetail(new QuaveNor.Tencent.AuthHeader(9, "tok-1"),
                    new QuaveNor.Tencent.Api.getAdcreativeTemplateDetailRequest { account_id = 9, adcreative_template_id = 311, promoted_object_type = "0", automatic_site_enabled = false, is_dynamic_creative_ad = true });

                var req = seen.Result;
                Assert.Equal("GET", req.method);
                Assert.StartsWith("/adcreative_template_detail?access_token=tok-1&", req.url);
                Assert.Contains("&adcreative_template_id=311", req.url);
                Assert.Contains("&automatic_site_enabled=false", req.url);
                Assert.Contains("&is_dynamic_creative_ad=true", req.url);
                Assert.Equal(QuaveNor.Tencent.ResultStatus.Success, result.status);
            }
            finally
            {
                QuaveNor.Tencent.Config.ApiHost = host;
                listener?.Stop();
            }
        }

        [Fact]
        public void Tencent_BatchAsyncRequestSpecification_AsksTheSpecificationPath_NotTheTaskList()
        {
            string host = QuaveNor.Tencent.Config.ApiHost;
            HttpListener listener = null;
            try
            {
                QuaveNor.Tencent.Config.ApiHost = Serve(body => "{\"code\":0,\"data\":{}}", out var seen, out listener);

                var result = new QuaveNor.Tencent.Api.BatchService().getBatchAsyncRequestSpecification(new QuaveNor.Tencent.AuthHeader(9, "tok-1"),
                    new QuaveNor.Tencent.Api.getBatchAsyncRequestSpecification { account_id = 9, task_id = 4401 });

                var req = seen.Result;
                Assert.Equal("GET", req.method);
                Assert.StartsWith("/batch_async_request_specification?access_token=tok-1&", req.url);
                Assert.Contains("&task_id=4401", req.url);
                Assert.Equal(QuaveNor.Tencent.ResultStatus.Success, result.status);
            }
            finally
            {
                QuaveNor.Tencent.Config.ApiHost = host;
                listener?.Stop();
            }
        }

        [Fact]
        public void Tencent_BatchCampaignsUpdateDailyBudget_PostsToTheCampaignBudgetPath_NotTheAdvertisers()
        {
            string host = QuaveNor.Tencent.Config.ApiHost;
            HttpListener listener = null;
            try
            {
                QuaveNor.Tencent.Config.ApiHost = Serve(body => "{\"code\":0,\"data\":{\"list\":[]}}", out var seen, out listener);

                var result = new QuaveNor.Tencent.Api.BatchService().campaignsUpdateDailyBudget(new QuaveNor.Tencent.AuthHeader(9, "tok-1"),
                    new QuaveNor.Tencent.Api.campaignsUpdateDailyBudget { account_id = 9, update_daily_budget_spec = new[] { new QuaveNor.Tencent.Api.updateDailyBudgetSpec { campaign_id = 3301, daily_budget = 5000 } } });

                var req = seen.Result;
                Assert.Equal("POST", req.method);
                Assert.StartsWith("/campaigns/update_daily_budget?access_token=tok-1&", req.url);
                Assert.Contains("\"campaign_id\":3301", req.body);
                Assert.Equal(QuaveNor.Tencent.ResultStatus.Success, result.status);
            }
            finally
            {
                QuaveNor.Tencent.Config.ApiHost = host;
                listener?.Stop();
            }
        }

        [Fact]
        public void Tencent_AdsUpdate_PostsToTheUpdatePath_NotTheAddPath()
        {
            string host = QuaveNor.Tencent.Config.ApiHost;
            HttpListener listener = null;
            try
            {
                QuaveNor.Tencent.Config.ApiHost = Serve(body => "{\"code\":0,\"data\":{\"ad_id\":6601}}", out var seen, out listener);

                var result = new QuaveNor.Tencent.Api.AdsService().updateAds(new QuaveNor.Tencent.AuthHeader(9, "tok-1"),
                    new QuaveNor.Tencent.Api.AdsServices.updateAdsRequest { account_id = 9, ad_id = 6601, ad_name = "spring" });

                var req = seen.Result;
                Assert.Equal("POST", req.method);
                Assert.StartsWith("/ads/update?access_token=tok-1&", req.url);
                Assert.Contains("\"ad_id\":6601", req.body);
                Assert.Equal(6601, result.data.ad_id);
            }
            finally
            {
                QuaveNor.Tencent.Config.ApiHost = host;
                listener?.Stop();
            }
        }

        [Fact]
        public void Tencent_CampaignsGet_KeepsAFilterValueWithAnAmpersand_AndSendsTheDeletedFlagInLowercase()
        {
            string host = QuaveNor.Tencent.Config.ApiHost;
            HttpListener listener = null;
            try
            {
                QuaveNor.Tencent.Config.ApiHost = Serve(body => "{\"code\":0,\"data\":{\"list\":[]}}", out var seen, out listener);

                new QuaveNor.Tencent.Api.CampaignsService().Campaigns_get(new QuaveNor.Tencent.AuthHeader(9, "tok-1"),
                    new QuaveNor.Tencent.Api.CampaignsService.CampaignTypeGetInfoRequest
                    {
                        accountId = 9,
                        is_deleted = false,
                        filtering = new System.Collections.Generic.List<QuaveNor.Tencent.Api.Filtering>
                        {
                            new QuaveNor.Tencent.Api.Filtering { field = "campaign_name", @operator = "CONTAINS", values = new System.Collections.Generic.List<string> { "spring & summer" } }
                        }
                    });

                string url = seen.Result.url;
                Assert.Contains("&is_deleted=false&", url);
                string filtering = url.Substring(url.IndexOf("&filtering=") + "&filtering=".Length).Split('&')[0];
                Assert.Equal("spring & summer", (string)Newtonsoft.Json.Linq.JArray.Parse(Uri.UnescapeDataString(filtering))[0]["values"][0]);
            }
            finally
            {
                QuaveNor.Tencent.Config.ApiHost = host;
                listener?.Stop();
            }
        }

        [Fact]
        public void Tencent_DynamicCreativesUpdate_SendsTheCommentSwitchAsAllow_AndLeavesAnUnsetSwitchOut()
        {
            string host = QuaveNor.Tencent.Config.ApiHost;
            HttpListener listener = null;
            try
            {
                QuaveNor.Tencent.Config.ApiHost = Serve(body => "{\"code\":0,\"data\":{\"dynamic_creative_id\":71}}", out var seen, out listener);

                var result = new QuaveNor.Tencent.Api.AdcreativesService().dynamic_creatives_Uptate(new QuaveNor.Tencent.AuthHeader(9, "tok-1"),
                    new QuaveNor.Tencent.Api.AdcreativesService.dynamicCreativesUpdate { account_id = 9, dynamic_creative_id = 71, feeds_video_comment_switch = true });

                var req = seen.Result;
                Assert.Equal("POST", req.method);
                Assert.Contains("\"feeds_video_comment_switch\":\"ALLOW\"", req.body);
                Assert.DoesNotContain("union_market_switch", req.body);
                Assert.Equal(QuaveNor.Tencent.ResultStatus.Success, result.status);
            }
            finally
            {
                QuaveNor.Tencent.Config.ApiHost = host;
                listener?.Stop();
            }
        }

        [Fact]
        public void Tencent_TargetingsUpdate_SendsTheInterestTagsUnderTargetingTags()
        {
            string host = QuaveNor.Tencent.Config.ApiHost;
            HttpListener listener = null;
            try
            {
                QuaveNor.Tencent.Config.ApiHost = Serve(body => "{\"code\":0,\"data\":{\"targeting_id\":81}}", out var seen, out listener);

                new QuaveNor.Tencent.Api.AdcreativesService().targetings_Update(new QuaveNor.Tencent.AuthHeader(9, "tok-1"),
                    new QuaveNor.Tencent.Api.AdcreativesService.TargetingsUpdateRequest
                    {
                        account_id = 9, targeting_id = 81,
                        targeting = new QuaveNor.Tencent.Api.AdcreativesService.targeting_Add
                        {
                            behavior_or_interest = new QuaveNor.Tencent.Api.behavior_or_interest { interest = new QuaveNor.Tencent.Api.interest { inttargeting_tagserest = new[] { "t-1" } } }
                        }
                    });

                Assert.Contains("\"interest\":{\"targeting_tags\":[\"t-1\"]}", seen.Result.body);
                Assert.Contains("\"targeting_tags\":", Newtonsoft.Json.JsonConvert.SerializeObject(
                    new QuaveNor.Tencent.Api.AdvertisingManagementServices.interest { inttargeting_tagserest = new[] { "t-1" } }));
            }
            finally
            {
                QuaveNor.Tencent.Config.ApiHost = host;
                listener?.Stop();
            }
        }

        [Fact]
        public void Tencent_AddMelvoliaPage_ReadsTheNewPageIdOfEachEntry()
        {
            string host = QuaveNor.Tencent.Config.ApiHost;
            HttpListener listener = null;
            try
            {
                QuaveNor.Tencent.Config.ApiHost = Serve(body => "{\"code\":0,\"data\":{\"list\":[{\"landing_page_id\":5501,\"id\":\"p-1\",\"code\":0}]}}", out var seen, out listener);

                var result = new QuaveNor.Tencent.Api.MarketingAssetsService().addMelvoliaPage(new QuaveNor.Tencent.AuthHeader(9, "tok-1"),
                    new QuaveNor.Tencent.Api.addMelvoliaPageRequest { account_id = 9 });

                Assert.Equal("POST", seen.Result.method);
                Assert.Equal(5501, result.data.list[0].landingPageId);
            }
            finally
            {
                QuaveNor.Tencent.Config.ApiHost = host;
                listener?.Stop();
            }
        }
    }
}
