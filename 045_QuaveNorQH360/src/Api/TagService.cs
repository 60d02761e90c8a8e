/*
 * Wraps the tag endpoints of a remote API. Each public method builds a PostData from its typed
 * request plus a list of named parameters made by a private helper. It then passes the caller's
 * AuthHeader, a URL built from an endpoint name, and the payload to
 * Transport.ApiClient.SendRequest, and returns the typed Result. In the helpers, scalar fields go
 * in as they are, while arrays and dictionaries are first turned into one JSON string each. The
 * class declares no fields, so its methods need no particular calling order.
 */
using System.Collections.Generic;
using Prilarix.Common;
using Transport;

namespace QuaveNor.QH360.Api
{
    public class TagService : serviceBaisc
    {
        #region 响应数据
        /// <summary>
        /// Every request and response shape here is a plain class whose properties only wrap
        /// private backing fields. The Serializable attribute appears on the request classes alone,
        /// not on the responses or the nested tagInfo and tagGetListInfo items.
        /// </summary>
        public class tagGetListResponse { private List<tagGetListInfo> m_tagList; public List<tagGetListInfo> tagList { get { return m_tagList; } set { m_tagList = value; } } }
        /// <summary>
        /// is_important is an int rather than a bool, so callers must compare it as a number.
        /// </summary>
        public class tagGetListInfo { private long m_id; private string m_title; private int m_is_important; public long id { get { return m_id; } set { m_id = value; } } public string title { get { return m_title; } set { m_title = value; } } public int is_important { get { return m_is_important; } set { m_is_important = value; } } }
        [System.Serializable] public class getidlistbytagidRequest { private long m_tagId; public long tagId { get { return m_tagId; } set { m_tagId = value; } } }
        public class getidlistbytagidResponse { private long[] m_keywordIdList; public long[] keywordIdList { get { return m_keywordIdList; } set { m_keywordIdList = value; } } }
        [System.Serializable] public class tagAddRequest { private string m_title; public string title { get { return m_title; } set { m_title = value; } } }
        public class tagAddResponse { private long m_id; public long id { get { return m_id; } set { m_id = value; } } }
        public class tagInfo { private long m_id; private string m_title; public long id { get { return m_id; } set { m_id = value; } } public string title { get { return m_title; } set { m_title = value; } } }
        [System.Serializable] public class tagBatchUpdateRequest { private tagInfo[] m_tags; public tagInfo[] tags { get { return m_tags; } set { m_tags = value; } } }
        /// <summary>
        /// affectedRecords is a List&lt;long&gt; here. The delete response below holds a plain int
        /// under the same name, so the two must not be read the same way.
        /// </summary>
        public class tagBatchUpdateResponse { private List<long> m_affectedRecords; private List<FailureItem> m_failures; public List<long> affectedRecords { get { return m_affectedRecords; } set { m_affectedRecords = value; } } public List<FailureItem> failures { get { return m_failures; } set { m_failures = value; } } }
        [System.Serializable] public class tagBatchDeleteRequest { private long[] m_idList; public long[] idList { get { return m_idList; } set { m_idList = value; } } }
        public class tagBatchDeleteResponse { private int m_affectedRecords; private List<FailureItem> m_failures; public int affectedRecords { get { return m_affectedRecords; } set { m_affectedRecords = value; } } public List<FailureItem> failures { get { return m_failures; } set { m_failures = value; } } }
        /// <summary>
        /// tagData maps each long key to an array of longs. The whole dictionary is sent as a
        /// single JSON parameter, while pattern and action travel as plain parameters.
        /// </summary>
        [System.Serializable] public class bindKeywordRequest { private string m_pattern; private string m_action; private System.Collections.Generic.Dictionary<long, long[]> m_tagData; public string pattern { get { return m_pattern; } set { m_pattern = value; } } public string action { get { return m_action; } set { m_action = value; } } public System.Collections.Generic.Dictionary<long, long[]> tagData { get { return m_tagData; } set { m_tagData = value; } } }
        public class bindKeywordResponse { private List<long> m_affectedRecords; private List<FailureItem> m_failures; public List<long> affectedRecords { get { return m_affectedRecords; } set { m_affectedRecords = value; } } public List<FailureItem> failures { get { return m_failures; } set { m_failures = value; } } }
        [System.Serializable] public class bindTagRequest { private string m_pattern; private string m_action; private System.Collections.Generic.Dictionary<long, long[]> m_kwData; public string pattern { get { return m_pattern; } set { m_pattern = value; } } public string action { get { return m_action; } set { m_action = value; } } public System.Collections.Generic.Dictionary<long, long[]> kwData { get { return m_kwData; } set { m_kwData = value; } } }
        public class bindTagResponse { private List<long> m_affectedRecords; private List<FailureItem> m_failures; public List<long> affectedRecords { get { return m_affectedRecords; } set { m_affectedRecords = value; } } public List<FailureItem> failures { get { return m_failures; } set { m_failures = value; } } }

        #endregion

        #region 接口
        /// <summary>
        /// 获取全部标签列表
        /// </summary>
        public Result<tagGetListResponse> getlist(AuthHeader header)
        {
            // getlist takes no request object, so PostData is built with its parameterless
            // constructor and gets no parameter list.
            PostData<object> pd = new PostData<object>();
            // Every call in this class passes empty strings as the last two BuildUrl arguments and
            // the same trailing 3 and false to SendRequest. Only the endpoint name differs.
            return Transport.ApiClient.SendRequest<tagGetListResponse>(header, BuildUrl("tagGetList", "", ""), pd.Data(), 3, false);
        }

        /// <summary>
        /// 根据标签id列表获取对应关键词id列表
        /// </summary>
        public Result<getidlistbytagidResponse> Getidlistbytagid(AuthHeader header, getidlistbytagidRequest postData)
        {
            // The helper reads postData while this constructor's arguments are evaluated. A null
            // request therefore throws NullReferenceException before any request is sent, and the
            // same holds for every method below that takes a request.
            PostData<getidlistbytagidRequest> pd = new PostData<getidlistbytagidRequest>(postData, getidlistbytagGetParam(postData));
            // The request carries a single tagId, and the response returns an array of keyword
            // ids.
            return Transport.ApiClient.SendRequest<getidlistbytagidResponse>(header, BuildUrl("tagGetKeyIdListByTagId", "", ""), pd.Data(), 3, false);
        }

        /// <summary>
        /// 创建标签
        /// </summary>
        public Result<tagAddResponse> add(AuthHeader header, tagAddRequest postData)
        {
            // The title is the only field sent, and the response returns just the new id.
            PostData<tagAddRequest> pd = new PostData<tagAddRequest>(postData, AddGetParameter(postData));
            return Transport.ApiClient.SendRequest<tagAddResponse>(header, BuildUrl("tagAdd", "", ""), pd.Data(), 3, false);
        }

        /// <summary>
        /// 批量修改标签重命名
        /// </summary>
        public Result<tagBatchUpdateResponse> batchupdate(AuthHeader header, tagBatchUpdateRequest postData)
        {
            // Many tags can be renamed in one call. The response reports the affected records and
            // any failures separately, so one call can partly succeed.
            PostData<tagBatchUpdateRequest> pd = new PostData<tagBatchUpdateRequest>(postData, batchUpdateGetParameter(postData));
            return Transport.ApiClient.SendRequest<tagBatchUpdateResponse>(header, BuildUrl("tagBatchUpdate", "", ""), pd.Data(), 3, false);
        }

        /// <summary>
        /// 批量删除标签
        /// </summary>
        public Result<tagBatchDeleteResponse> batchdelete(AuthHeader header, tagBatchDeleteRequest postData)
        {
            // The response gives an int count of deleted records plus a list of failures.
            PostData<tagBatchDeleteRequest> pd = new PostData<tagBatchDeleteRequest>(postData, batchDeletGetParameter(postData));
            return Transport.ApiClient.SendRequest<tagBatchDeleteResponse>(header, BuildUrl("tagBatchDelete", "", ""), pd.Data(), 3, false);
        }

        /// <summary>
        /// 用关键词信息绑定or解绑标签<br>添加/删除标签操作:add绑定标签,cancel解绑标签
        /// </summary>
        public Result<bindKeywordResponse> bindkeyword(AuthHeader header, bindKeywordRequest postData)
        {
            // The action string is forwarded unchecked, so any validation of its value happens on
            // the server side.
            PostData<bindKeywordRequest> pd = new PostData<bindKeywordRequest>(postData, bindKeywordGetParameter(postData));
            return Transport.ApiClient.SendRequest<bindKeywordResponse>(header, BuildUrl("bindTagForKeyword", "", ""), pd.Data(), 3, false);
        }

        /// <summary>
        /// 用标签信息绑定or解绑关键词<br>action:操作类型 add/cancel添加/删除标签操作
        /// </summary>
        public Result<bindTagResponse> bindtag(AuthHeader header, bindTagRequest postData)
        {
            // This mirrors bindkeyword, but it sends kwData to a different endpoint name.
            PostData<bindTagRequest> pd = new PostData<bindTagRequest>(postData, bindTagGetParameter(postData));
            return Transport.ApiClient.SendRequest<bindTagResponse>(header, BuildUrl("tagBindKeywordForTag", "", ""), pd.Data(), 3, false);
        }

        #endregion

        #region 组装GET参数
        private List<APIHttpParameter> getidlistbytagGetParam(getidlistbytagidRequest o)
        {
            // tagId is passed as a long value, not converted to text here.
            List<APIHttpParameter> li = new List<APIHttpParameter>(); li.Add(new APIHttpParameter("tagId", o.tagId));
            return li;
        }
        private List<APIHttpParameter> AddGetParameter(tagAddRequest o)
        {
            List<APIHttpParameter> li = new List<APIHttpParameter>(); li.Add(new APIHttpParameter("title", o.title));
            return li;
        }
        private List<APIHttpParameter> batchUpdateGetParameter(tagBatchUpdateRequest o)
        {
            List<APIHttpParameter> li = new List<APIHttpParameter>() ;
            // The tags array becomes one JSON string under the single key "tags". For example, two
            // tagInfo items yield one parameter, not two.
            string json = MyJson.SerializeObject(o.tags, ""); li.Add(new APIHttpParameter("tags", json));
            return li;
        }
        private List<APIHttpParameter> batchDeletGetParameter(tagBatchDeleteRequest o)
        {
            List<APIHttpParameter> li = new List<APIHttpParameter>();
            // An idList of {5, 8} becomes one JSON string parameter named "idList", not a separate
            // parameter per id.
            string json = MyJson.SerializeObject(o.idList, "");li.Add(new APIHttpParameter("idList", json));
            return li;
        }
        private List<APIHttpParameter> bindKeywordGetParameter(bindKeywordRequest o)
        {
            // The initializer adds pattern and then action, and tagData is appended after them, so
            // the list order is pattern, action, tagData.
            List<APIHttpParameter> li = new List<APIHttpParameter>() { 
            new APIHttpParameter("pattern", o.pattern),
            new APIHttpParameter("action", o.action)
            };
            // The whole dictionary is serialized in one call, so every key and its id array end up
            // inside the same "tagData" string.
            string json = MyJson.SerializeObject(o.tagData, ""); li.Add(new APIHttpParameter("tagData", json));
            return li;
        }
        private List<APIHttpParameter> bindTagGetParameter(bindTagRequest o)
        {
            List<APIHttpParameter> li = new List<APIHttpParameter>() { 
            new APIHttpParameter("pattern", o.pattern),
            new APIHttpParameter("action", o.action)
            };
            // This follows the same steps as bindKeywordGetParameter, but the dictionary is sent
            // under the key "kwData".
            string json = MyJson.SerializeObject(o.kwData, ""); li.Add(new APIHttpParameter("kwData", json));
            return li;
        }
        #endregion
    }
}
