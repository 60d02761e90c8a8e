/*
 * Wraps a group of remote feed-lookup endpoints as typed methods, together with the request and
 * response classes they exchange. Every method takes the same path: it builds a PostData around
 * the caller's AuthHeader, fills or replaces its body, turns it into a payload with Data(), and
 * posts that payload to the address GetUrl derives from a fixed endpoint name. Each method returns
 * the Result<T> that Http.HttpPost produces. The members shown keep no fields, so the calls have
 * no required order. The nested classes are plain property bags, with one request and one response
 * shape per endpoint.
 */
using System;

namespace QuaveNor.Baidu.Feed.Api;

public class SearchFeedService : serviceBaisc
{
    /// <summary>
    /// 扩词包智能出词
    /// </summary>
    /// <param name="header"></param>
    /// <param name="getRecmWordPackagesFeed"></param>
    /// <returns></returns>
    public Result<getRecmWordPackagesFeedResponse> getRecmWordPackagesFeed(AuthHeader header, getRecmWordPackagesFeedRequest getRecmWordPackagesFeed)
    {
        // The object initializer replaces whatever body the PostData constructor set with the
        // caller's request object, so the caller decides every field. A null request is assigned
        // as the body without any check here.
        var postData = new PostData<getRecmWordPackagesFeedRequest>(header)
        {
            body = getRecmWordPackagesFeed
        };
        // The string handed to GetUrl selects the remote endpoint and is independent of the C#
        // method name. Renaming the method leaves the endpoint unchanged, while editing the string
        // changes where the call goes; the same holds for every method in this class.
        return Http.HttpPost<getRecmWordPackagesFeedResponse>(GetUrl("getRecmWordPackagesFeed"), postData.Data()); ;
    }

    /// <summary>
    /// 获取意图属性列表
    /// </summary>
    /// <param name="header"></param>
    /// <returns></returns>
    public Result<getIntentTagFilterFeedResponse> getIntentTagFilterFeed(AuthHeader header)
    {
        // This is the only call that uses the non-generic PostData, because the endpoint takes no
        // parameters beyond the header, and no body is set here.
        var postData = new PostData(header);

        return Http.HttpPost<getIntentTagFilterFeedResponse>(GetUrl("getIntentTagFilterFeed"), postData.Data()); ;
    }

    /// <summary>
    /// 根据行业和行为，生成意图列表
    /// </summary>
    /// <param name="header"></param>
    /// <param name="getIntentTagFeed"></param>
    /// <returns></returns>
    public Result<getIntentTagFeedResponse> getIntentTagFeed(AuthHeader header, getIntentTagFeedRequest getIntentTagFeed)
    {
        var postData = new PostData<getIntentTagFeedRequest>(header)
        {
            body = getIntentTagFeed
        };
        return Http.HttpPost<getIntentTagFeedResponse>(GetUrl("getIntentTagFeed"), postData.Data()); ;
    }

    /// <summary>
    /// 根据移动推广应用名称，查询应用ID信息
    /// </summary>
    /// <param name="header"></param>
    /// <param name="query"></param>
    /// <param name="osType"></param>
    /// <returns></returns>
    public Result<getAppIdNameFeedResponse> getAppIdNameFeed(AuthHeader header, string query, int osType = 0)
    {
        // Unlike the pass-through methods, this one relies on the PostData<T> constructor having
        // already created a body instance. The assignments below write into that instance and
        // would throw a NullReferenceException if body were null.
        var postData = new PostData<getAppIdNameFeedRequest>(header);
        postData.body.query = query;
        // osType defaults to 0, so a caller that omits the argument still sets the field to 0.
        postData.body.osType = osType;

        return Http.HttpPost<getAppIdNameFeedResponse>(GetUrl("getAppIdNameFeed"), postData.Data()); ;
    }

    /// <summary>
    /// 根据募集账户地域的坐标查询
    /// </summary>
    /// <param name="header"></param>
    /// <param name="address"></param>
    ///  <returns></returns>
    public Result<getCoordinateFeedResponse> getCoordinateFeed(AuthHeader header, string address)
    {
        // This uses the same field-by-field pattern as the method above, and a null or empty
        // address is posted as it stands.
        var postData = new PostData<getCoordinateFeedRequest>(header);
        postData.body.address = address;
        return Http.HttpPost<getCoordinateFeedResponse>(GetUrl("getCoordinateFeed"), postData.Data()); ;
    }

    /// <summary>
    /// 根据行业ID查询查看推广地域树
    /// </summary>
    /// <param name="header"></param>
    /// <param name="cid"></param>
    /// <returns></returns>
    public Result<BizAreaFeedType> getBizAreaFeed(AuthHeader header, long cid)
    {
        // cid is a non-nullable long, so a zero id is posted like any other value, with no local
        // check.
        var postData = new PostData<getBizAreaFeedRequest>(header);
        postData.body.cid = cid;
        return Http.HttpPost<BizAreaFeedType>(GetUrl("getBizAreaFeed"), postData.Data()); ;
    }

    /// <summary>
    /// 获取oCPX转化目标实体信息列表
    /// </summary>
    /// <param name="header"></param>
    /// <param name="transFrom"></param>
    /// <returns></returns>
    public Result<OcpcTransFeedType> getOcpcTransFeed(AuthHeader header, int transFrom)
    {
        // The result type is OcpcTransFeedType, the same class that addOcpcTransFeed returns and
        // carries inside its request. Reads and writes of these entries therefore share one shape.
        var postData = new PostData<getOcpcTransFeedRequest>(header);
        postData.body.transFrom = transFrom;
        return Http.HttpPost<OcpcTransFeedType>(GetUrl("getOcpcTransFeed"), postData.Data()); ;
    }

    /// <summary>
    /// 添加oCPX转化目标实体信息
    /// </summary>
    /// <param name="header"></param>
    /// <param name="addOcpcTransFeed"></param>
    /// <returns></returns>
    public Result<OcpcTransFeedType> addOcpcTransFeed(AuthHeader header, addOcpcTransFeedRequest addOcpcTransFeed)
    {
        // The caller's array of OcpcTransFeedType entries travels as the whole body. Any entry
        // field the caller leaves unset stays null rather than 0.
        var postData = new PostData<addOcpcTransFeedRequest>(header)
        {
            body = addOcpcTransFeed
        };
        return Http.HttpPost<OcpcTransFeedType>(GetUrl("addOcpcTransFeed"), postData.Data()); ;
    }

    /// <summary>
    /// 获取指定媒体ID的媒体标签名
    /// </summary>
    /// <param name="header"></param>
    /// <param name="newMediaids"></param>
    /// <returns></returns>
    public Result<getMediasResponse> getMedias(AuthHeader header, long[] newMediaids)
    {
        // The array is stored by reference, not copied, and a null or empty array passes through
        // unchecked.
        var postData = new PostData<getMediasRequest>(header);
        postData.body.newMediaids = newMediaids;
        return Http.HttpPost<getMediasResponse>(GetUrl("getMedias"), postData.Data()); ;
    }

    /// <summary>
    /// 获取媒体包信息
    /// </summary>
    /// <param name="header"></param>
    /// <param name="includeUnavailable"></param>
    /// <returns></returns>
    public Result<getMediaPackagesResponse> getMediaPackages(AuthHeader header, bool includeUnavailable)
    {
        // The flag has no default here, so every caller must choose true or false explicitly.
        var postData = new PostData<getMediaPackagesRequest>(header);
        postData.body.includeUnavailable = includeUnavailable;
        return Http.HttpPost<getMediaPackagesResponse>(GetUrl("getMediaPackages"), postData.Data()); ;
    }

    /// <summary>
    /// getRecmWordPackagesFeed请求对象
    /// </summary>
    [Serializable]
    public class getRecmWordPackagesFeedRequest
    {
        /// <summary>
        /// Both ids are non-nullable longs, so an id left unset holds 0, which cannot be told apart
        /// from an explicit 0 once the request is built.
        /// </summary>
        private string _query;
        private long _planid;
        private long _unitid;
        public string query { get => _query; set => _query = value; }
        public long planid { get => _planid; set => _planid = value; }
        public long unitid { get => _unitid; set => _unitid = value; }
    }
    /// <summary>
    /// getRecmWordPackagesFeed返回对象
    /// </summary>
    [Serializable]
    public class getRecmWordPackagesFeedResponse
    {
        /// <summary>
        /// Each result holds a package name, its keyword array and a double estimate. keyWords is
        /// null until a response fills it.
        /// </summary>
        private string _packageName;
        private string[] _keyWords;
        private double _estimate;
        public string packageName { get => _packageName; set => _packageName = value; }
        public string[] keyWords { get => _keyWords; set => _keyWords = value; }
        public double estimate { get => _estimate; set => _estimate = value; }
    }

    /// <summary>
    /// getIntentTagFilterFeed返回对象
    /// </summary>
    public class getIntentTagFilterFeedResponse
    {
        private string _level;
        private string[] _conditions;
        /// <summary>
        /// This self-referencing array makes the result a tree in which each node has a level, its
        /// conditions and child filters. Code reading the tree must recurse and stop where filters
        /// is null or empty.
        /// </summary>
        private getIntentTagFilterFeedResponse[] _filters;
        public string level { get => _level; set => _level = value; }
        public string[] conditions { get => _conditions; set => _conditions = value; }
        public getIntentTagFilterFeedResponse[] filters { get => _filters; set => _filters = value; }
    }

    /// <summary>
    /// getIntentTagFeed请求对象
    /// </summary>
    [Serializable]
    public class getIntentTagFeedRequest
    {
        /// <summary>
        /// All four request fields are strings with no defaults, so any field the caller does not
        /// set stays null.
        /// </summary>
        private string _industry;
        private string _behavior;
        private string _category;
        private string _query;
        public string industry { get => _industry; set => _industry = value; }
        public string behavior { get => _behavior; set => _behavior = value; }
        public string category { get => _category; set => _category = value; }
        public string query { get => _query; set => _query = value; }
    }
    /// <summary>
    /// getIntentTagFeed返回对象
    /// </summary>
    [Serializable]
    public class getIntentTagFeedResponse
    {
        /// <summary>
        /// Each result pairs an industry string with a name string.
        /// </summary>
        private string _industry;
        private string _name;
        public string industry { get => _industry; set => _industry = value; }
        public string name { get => _name; set => _name = value; }
    }

    /// <summary>
    /// getAppIdNameFeed请求对象
    /// </summary>
    [Serializable]
    public class getAppIdNameFeedRequest
    {
        /// <summary>
        /// osType is a plain int here, so it always holds a value; getAppIdNameFeed sets it from
        /// its optional argument, which defaults to 0.
        /// </summary>
        private string _query;
        private int _osType;
        public string query { get => _query; set => _query = value; }
        public int osType { get => _osType; set => _osType = value; }
    }
    /// <summary>
    /// getAppIdNameFeed返回对象
    /// </summary>
    [Serializable]
    public class getAppIdNameFeedResponse
    {
        /// <summary>
        /// The response repeats osType next to id and name, which lets a result be checked against
        /// the osType that was requested.
        /// </summary>
        private string _id;
        private string _name;

        private int _osType;
        public string id { get => _id; set => _id = value; }
        public string name { get => _name; set => _name = value; }


        public int osType { get => _osType; set => _osType = value; }
    }

    /// <summary>
    /// getCoordinateFeed请求对象
    /// </summary>
    [Serializable]
    public class getCoordinateFeedRequest
    {
        private string _address;
        public string address { get => _address; set => _address = value; }
    }
    /// <summary>
    /// getCoordinateFeed返回对象
    /// </summary>
    [Serializable]
    public class getCoordinateFeedResponse
    {
        /// <summary>
        /// Both coordinates are decimals, so values are held in base ten instead of binary floating
        /// point.
        /// </summary>
        private decimal _x;
        private decimal _y;
        public decimal x { get => _x; set => _x = value; }
        public decimal y { get => _y; set => _y = value; }
    }

    /// <summary>
    /// getBizAreaFeed请求对象
    /// </summary>
    [Serializable]
    public class getBizAreaFeedRequest
    {
        private long _cid;
        public long cid { get => _cid; set => _cid = value; }
    }
    /// <summary>
    /// getBizAreaFeed返回对象
    /// </summary>
    [Serializable]
    public class BizAreaFeedType
    {
        private long _id;
        private string _name;
        /// <summary>
        /// children makes this a recursive area tree. A leaf is a node whose children is null or
        /// empty, so any walk over the tree has to handle both cases.
        /// </summary>
        private BizAreaFeedType[] _children;
        public long id { get => _id; set => _id = value; }
        public string name { get => _name; set => _name = value; }
        public BizAreaFeedType[] children { get => _children; set => _children = value; }
    }

    /// <summary>
    /// getOcpcTransFeed请求对象
    /// </summary>
    [Serializable]
    public class getOcpcTransFeedRequest
    {
        /// <summary>
        /// transFrom is a plain int here, while OcpcTransFeedType holds it as int?. A request built
        /// with this class therefore always carries a number, 0 if unset, whereas an entry can
        /// leave it null.
        /// </summary>
        private int _transFrom;
        public int transFrom { get => _transFrom; set => _transFrom = value; }
    }
    /// <summary>
    /// getOcpcTransFeed返回对象
    /// </summary>
    [Serializable]
    public class OcpcTransFeedType
    {
        /// <summary>
        /// Every value-type field in this class is nullable, and the strings and arrays are null by
        /// default. An entry can therefore carry only some values, with null meaning "not set" kept
        /// separate from 0. This matters because the class is both read back from getOcpcTransFeed
        /// and sent in addOcpcTransFeedRequest.
        /// </summary>
        private long? _appTransId;
        private int? _transFrom;
        private string _transName;
        private int[] _transTypes;
        private string _monitorUrl;
        private int? _appType;
        private string _downloadUrl;
        private string _exposureUrl;
        private int? _mode;
        private int? _transStatus;
        private int[] _deepTransTypes;
        private int? _docid;
        private string _appName;
        private string _apkName;
        private long? _channelId;

        public long? appTransId { get => _appTransId; set => _appTransId = value; }

        public int? transFrom { get => _transFrom; set => _transFrom = value; }

        public string transName { get => _transName; set => _transName = value; }

        public int[] transTypes { get => _transTypes; set => _transTypes = value; }

        public string monitorUrl { get => _monitorUrl; set => _monitorUrl = value; }


        public int? appType { get => _appType; set => _appType = value; }

        public string downloadUrl { get => _downloadUrl; set => _downloadUrl = value; }


        public string exposureUrl { get => _exposureUrl; set => _exposureUrl = value; }


        public int? mode { get => _mode; set => _mode = value; }

        public int? transStatus { get => _transStatus; set => _transStatus = value; }

        public int[] deepTransTypes { get => _deepTransTypes; set => _deepTransTypes = value; }

        public int? docid { get => _docid; set => _docid = value; }

        public string appName { get => _appName; set => _appName = value; }

        public string apkName { get => _apkName; set => _apkName = value; }

        public long? channelId { get => _channelId; set => _channelId = value; }
    }

    /// <summary>
    /// addOcpcTransFeed请求对象
    /// </summary>
    [Serializable]
    public class addOcpcTransFeedRequest
    {
        /// <summary>
        /// The entries to add are wrapped as a single array, and addOcpcTransFeed returns the same
        /// OcpcTransFeedType class.
        /// </summary>
        private OcpcTransFeedType[] _ocpcTransFeedTypes;
        public OcpcTransFeedType[] ocpcTransFeedTypes { get => _ocpcTransFeedTypes; set => _ocpcTransFeedTypes = value; }
    }

    /// <summary>
    /// getMedias请求对象
    /// </summary>
    [Serializable]
    public class getMediasRequest
    {
        /// <summary>
        /// getMedias copies its parameter straight into this property, so the array here is the
        /// caller's array.
        /// </summary>
        private long[] _newMediaids;
        public long[] newMediaids { get => _newMediaids; set => _newMediaids = value; }
    }
    /// <summary>
    /// getMedias返回对象
    /// </summary>
    [Serializable]
    public class getMediasResponse
    {
        /// <summary>
        /// Both id and pv are non-nullable longs, so a field missing from a response reads as 0.
        /// </summary>
        private long _id;
        private long _pv;
        public long id { get => _id; set => _id = value; }
        public long pv { get => _pv; set => _pv = value; }
    }

    /// <summary>
    /// getMediaPackages请求对象
    /// </summary>
    [Serializable]
    public class getMediaPackagesRequest
    {
        /// <summary>
        /// This is the only field of the getMediaPackages request, and getMediaPackages sets it
        /// directly from its bool argument.
        /// </summary>
        private bool _includeUnavailable;
        public bool includeUnavailable { get => _includeUnavailable; set => _includeUnavailable = value; }
    }
    /// <summary>
    /// getMediaPackages返回对象
    /// </summary>
    [Serializable]
    public class getMediaPackagesResponse
    {
        /// <summary>
        /// id, type and available are value types, so a field missing from a response reads as 0 or
        /// false rather than null. In the same way, available being false cannot be told apart from
        /// the field being absent.
        /// </summary>
        private long _id;
        private string _name;
        private int _type;
        private string _tips;
        private bool _available;
        public long id { get => _id; set => _id = value; }
        public string name { get => _name; set => _name = value; }
        public int type { get => _type; set => _type = value; }
        public string tips { get => _tips; set => _tips = value; }
        public bool available { get => _available; set => _available = value; }
    }
}
