// The Baidu feed module SDK level that 013 ExportHelper.SmartImport (Common/ExportHelper.SmartImportFile.cs) calls
// and no part holds: the web connection a row's host and sign-in cookies select (BaseApi), the
// feed-module request and its raw-content models, written from that caller. The paths of the
// module operations are not in any part, so each request names its operation (no working value
// here, as the hidden-string paths).
using System.Collections.Generic;
using System.Text;
using Prilarix.Common;
using GroupEdit = QuaveNor.Model.GroupBfEdit;
using PlanEdit = QuaveNor.Model.PlanBfEdit;

namespace QuaveNor.Feed.Baidu
{
    /// <summary>A Baidu feed web host the client can sign in to (its name as a row names it, and its address).</summary>
    public class BaiduFeedHost
    {
        public string Name { get; set; }
        public string Url { get; set; }
    }

    /// <summary>
    /// The connection the module requests go through: the host, and the sign-in cookies set by
    /// setToken. Current is the one in use; SmartImport replaces it when a row names another host.
    /// </summary>
    public class BaseApi
    {
        public static BaseApi Current { get; set; }

        private readonly BaiduFeedHost _host;
        private string _hostname, _session, _bduss;

        public BaseApi(BaiduFeedHost host)
        {
            _host = host;
        }

        public void setToken(string hostname, string session, string bduss)
        {
            _hostname = hostname;
            _session = session;
            _bduss = bduss;
        }

        /// <summary>
        /// Posts the operation's body as JSON to the host with the sign-in cookies and reads the
        /// answer; without a connection, or on a network failure, the answer carries Fails.
        /// </summary>
        internal static Model.SdkReturn<T> Send<T>(string operation, object body) where T : class
        {
            var api = Current;
            if (api == null || api._host == null)
            {
                return new Model.SdkReturn<T> { Fails = new Model.SdkFail { Code = -2, Desc = operation } };
            }
            var fail = QuaveNor.MyRequest.Post(api._host.Url + "/" + operation, Encoding.UTF8,
                Encoding.UTF8.GetBytes(MyJson.SerializeObject(body)), request =>
                {
                    request.ContentType = "application/json";
                    request.Headers.Add("Cookie", "BDUSS=" + api._bduss + "; SESSION=" + api._session);
                    if (!string.IsNullOrEmpty(api._hostname))
                    {
                        request.Headers.Add("Origin", api._hostname);
                    }
                }, out string content);
            if (fail != null && fail.Code != 0)
            {
                return new Model.SdkReturn<T> { Fails = new Model.SdkFail { Code = fail.Code, Desc = fail.Message } };
            }
            return MyJson.Deserialize<Model.SdkReturn<T>>(content, null) ?? new Model.SdkReturn<T> { Fails = new Model.SdkFail { Code = -1, Desc = operation } };
        }
    }
}

namespace QuaveNor.Feed.Baidu.Model
{
    /// <summary>The failure of a module request: its code and description.</summary>
    public class SdkFail
    {
        public long Code { get; set; }
        public string Desc { get; set; }
    }

    /// <summary>A module request's answer: Fails is null on success.</summary>
    public class SdkReturn<T> where T : class
    {
        public SdkFail Fails { get; set; }
        public T Data { get; set; }
    }

    /// <summary>The id of the feed a module add created.</summary>
    public class FeedAddResult
    {
        public long FeedId { get; set; }
    }

    /// <summary>A page template with the template relation a copy is made from.</summary>
    public class TemplateTreeInfo
    {
        public object TemplateInfoRelation { get; set; }
    }

    /// <summary>A page template of an account (id, name and the kind ModuleItemHelper looks it up by).</summary>
    public class PageTemplate
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public int Type { get; set; }
    }

    /// <summary>The feed (creative) a module add creates, as SmartImport fills it.</summary>
    public class ModuleFeed
    {
        public GroupEdit group { get; set; }
        public PlanEdit campaign { get; set; }
        public long ItemId { get; set; }
        public long AccountId { get; set; }
        public int rawtype { get; set; }
        public int feedtype { get; set; }
        public int presentstyle { get; set; }
        public int feedpersonas { get; set; }
        public int materialtype { get; set; }
        public int smartimport { get; set; }
        public int createtype { get; set; }
        public long related_feed_id { get; set; }
        public long operate_pkg_id { get; set; }
        public string feedname { get; set; }
        public long PageTemplateId { get; set; }
        public long CopyPageTemplateId { get; set; }
        public string Urls { get; set; }
        public int PageType { get; set; }
        public int? ModuleStyle { get; set; }
        public long ModleId { get; set; }
    }

    /// <summary>An image of a feed's raw content.</summary>
    public class Image4Types
    {
        public string Url { get; set; }
        public string LinkUrl { get; set; }
        public string DSP { get; set; }
        public string ShortUrl { get; set; }
        public string LongUrl { get; set; }
        public string Title { get; set; }
        public int DisplayFlag { get; set; }
    }

    /// <summary>The raw content of a feed: its images, display area and watermark lists.</summary>
    public class Ext001
    {
        public List<Image4Types> Img { get; set; }
        public int? Areawidth { get; set; }
        public int? Areaheight { get; set; }
        public string srcUrlList { get; set; }
        public string currIndexList { get; set; }
        public string verifyList { get; set; }
    }

    public class RawEntityinfo
    {
        public long Feedid { get; set; }
        public Ext001 Ext0 { get; set; }
    }

    public class RawImage
    {
        public long Feedid { get; set; }
        public Ext001 Ext0 { get; set; }
        public List<Image4Types> Image { get; set; }
    }

    /// <summary>A feed's app info: the package name and the Base64 JSON of the app.</summary>
    public class FeedappinfoControlc
    {
        public long FeedId { get; set; }
        public string Packname { get; set; }
        public string Appinfo { get; set; }
    }

    /// <summary>The raw type of a module feed; the descriptions are the style names SmartImport compares a row's Type with.</summary>
    public enum EModuleRawType
    {
        title = 1,
        [AttachBinderData("专题图")]
        subject,
        [AttachBinderData("头条小图")]
        topics,
        news,
        [AttachBinderData("三小图")]
        threesmall,
        [AttachBinderData("大图")]
        big,
        [AttachBinderData("三图片")]
        three
    }

    // The values of the kinds below are not shown by any file: numbered from 1 (a choice).
    public enum EModuleFeedMaterialType { FeedSigleGraph = 1 }
    public enum ECreateType { MaterialList = 1 }
    public enum EPageType { C = 1 }
    public enum EFeedType { MaterialUnit = 1, ContinuousSlide, LiveBGPlayer }
    public enum EMTempType { Feed = 1 }
}
