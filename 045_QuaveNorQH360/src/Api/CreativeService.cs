/*
 * Wraps the creative endpoints of a remote advertising API behind one class. Each public method
 * either takes a request object built by the caller or wraps the caller's array in a new request
 * object. It passes that object to the BuildHttpParameters overload chosen at compile time by the
 * object's static type, which flattens it into named HTTP parameters, with arrays turned into JSON
 * text and scalars passed as they are. It then sends them through Transport.ApiClient.SendRequest
 * to a path from base.BuildUrl and returns the typed Result unchanged. The nested classes are the
 * request and response models, and only creativeUpdateResponse holds logic beyond plain
 * properties.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Transport;

// 创意


namespace QuaveNor.QH360.Api
{
    /// <summary>
    /// The class declares no fields of its own, so every call builds a fresh request and parameter
    /// list, and calls need no particular order. Every method and accessor here carries
    /// MethodImplOptions.NoInlining, which stops the JIT from inlining it, so each stays a real
    /// call.
    /// </summary>
    public class CreativeService : serviceBaisc
    {


        #region 请参考标准版接口文档中，您所在账户和等级对应的参数和返回值规范
        
        /// <summary>
        /// 批量添加创意（海外版创意需包含海外参数。请参考标准版海外版接口文档）
        /// </summary>
        /// <param name="header"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Result<creativeAddResponse> add(AuthHeader header, creativeAddInfo[] datas)
        {

            // The parameter builders take request objects rather than raw arrays, so the array is
            // wrapped first to reach the creativeAddRequest overload.
            creativeAddRequest o = new creativeAddRequest();

            // datas is stored as given, with no check here for null, empty or oversized arrays.
            // Whatever the serializer makes of it is what the server receives.
            o.creatives = datas;
            // The creatives are serialized to JSON inside BuildHttpParameters at this point.
            // Changes made to the creativeAddInfo objects after this line do not reach the
            // request.
            PostData<creativeAddRequest> v = new PostData<creativeAddRequest>(o, BuildHttpParameters(o));

            // Every endpoint in this class passes its path and the same two empty strings to
            // BuildUrl, and the same 3 and false to SendRequest. Only the path and the response
            // type vary between methods.
            Result<creativeAddResponse> Response = Transport.ApiClient.SendRequest<creativeAddResponse>(header, base.BuildUrl("creative/add", "", ""), v.Data(), 3, false);

            // The Result is returned without inspection. The caller checks it for a transport or
            // API error and then reads creativeAddResponse.failures for creatives that were not
            // added.
            return Response;

        }

        /// <summary>
        /// 批量更新创意（海外版创意需包含海外参数。请参考标准版海外版接口文档）
        /// </summary>
        /// <param name="header"></param>
        /// <param name="postData"></param>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Result<creativeUpdateResponse> update(AuthHeader header, creativeUpdateInfo[] postData)
        {

            // Mirrors add, but wraps the array in creativeUpdateRequest so the update overload of
            // BuildHttpParameters is selected.
            creativeUpdateRequest o = new creativeUpdateRequest();

            // Each creativeUpdateInfo must carry the id of an existing creative. Its default of 0
            // is sent unchanged if the caller never set it.
            o.creatives = postData;
            // As in add, the JSON text is fixed here, before the network call.
            PostData<creativeUpdateRequest> v = new PostData<creativeUpdateRequest>(o, BuildHttpParameters(o));

            // Only the path differs from add. The response type carries affectedRecords plus
            // failure details instead of new IDs.
            Result<creativeUpdateResponse> Response = Transport.ApiClient.SendRequest<creativeUpdateResponse>(header, base.BuildUrl("creative/update", "", ""), v.Data(), 3, false);

            // Per-item failures come back inside the response rather than as an exception. Read
            // failCreativeIdArr or failures to find rejected rows.
            return Response;

        }

        /// <summary>
        /// 按创意ID批量删除创意
        /// </summary>
        /// <param name="header"></param>
        /// <param name="ideaIds"></param>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Result<creativeDeleteByIdListResponse> deleteByIdList(AuthHeader header, long[] ideaIds)
        {

            // ideaIds is wrapped so the deleteByIdList overload of BuildHttpParameters is chosen.
            creativeDeleteByIdListRequest o = new creativeDeleteByIdListRequest();

            // No length or null check happens here. The model's XML doc gives a limit of 500 IDs
            // per call, which the code does not enforce.
            o.idList = ideaIds;
            // Unlike the getInfoByIdList and getStatusByIdList builders, the delete builder always
            // adds idList, even for a null or empty array.
            PostData<creativeDeleteByIdListRequest> v = new PostData<creativeDeleteByIdListRequest>(o, BuildHttpParameters(o));

            // Compare affectedRecords with the number of IDs sent. For example, 10 IDs sent and 8
            // affected means 2 were not deleted.
            Result<creativeDeleteByIdListResponse> Response = Transport.ApiClient.SendRequest<creativeDeleteByIdListResponse>(header, base.BuildUrl("creative/deleteByIdList", "", ""), v.Data(), 3, false);

            // The result is returned as is, and deletion has no per-item failure list in its
            // response model.
            return Response;

        }

        /// <summary>
        /// 查询某推广组下的创意ID列表
        /// </summary>
        /// <param name="header"></param>
        /// <param name="postData"></param>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Result<creativeGetIdListByGroupIdResponse> getIdListByGroupId(AuthHeader header, creativeGetIdListByGroupIdRequest postData)
        {

            // The caller builds the request, so groupId and the optional status filter are set on
            // postData before the call. No wrapping is needed.
            PostData<creativeGetIdListByGroupIdRequest> v = new PostData<creativeGetIdListByGroupIdRequest>(postData, BuildHttpParameters(postData));

            // The response holds only IDs. Fetch details with getInfoByIdList or states with
            // getStatusByIdList.
            Result<creativeGetIdListByGroupIdResponse> Response = Transport.ApiClient.SendRequest<creativeGetIdListByGroupIdResponse>(header, base.BuildUrl("creative/getIdListByGroupId", "", ""), v.Data(), 3, false);

            return Response;

        }
        /// <summary>
        ///按创意ID查询创意基本信息
        /// </summary>
        /// <param name="header"></param>
        /// <param name="idList"></param>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Result<creativeGetInfoByIdListResponse> getInfoByIdList(AuthHeader header, long[] idList)
        {

            // idList is wrapped so the getInfoByIdList overload is picked.
            creativeGetInfoByIdListRequest o = new creativeGetInfoByIdListRequest();

            o.idList = idList;
            // If idList is null or has length 0, the builder adds no parameter, and the request
            // goes out without any idList field.
            PostData<creativeGetInfoByIdListRequest> v = new PostData<creativeGetInfoByIdListRequest>(o, BuildHttpParameters(o));

            // The returned creativeList holds creativeInfo rows with the latest edited values, per
            // the response model's doc.
            Result<creativeGetInfoByIdListResponse> Response = Transport.ApiClient.SendRequest<creativeGetInfoByIdListResponse>(header, base.BuildUrl("creative/getInfoByIdList", "", ""), v.Data(), 3, false);

            return Response;

        }

        /// <summary>
        /// Takes a caller-built request whose fromTime is a millisecond timestamp string. There is
        /// no wrapping step and no check of the time window.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Result<creativeGetChangedIdListResponse> getChangedIdList(AuthHeader header, creativeGetChangedIdListRequest postData)
        {

            // fromTime is copied into the parameter list as given, including null or an empty
            // string.
            PostData<creativeGetChangedIdListRequest> v = new PostData<creativeGetChangedIdListRequest>(postData, BuildHttpParameters(postData));

            // The response lists changed IDs as strings, not longs, so callers converting them
            // must parse each entry.
            Result<creativeGetChangedIdListResponse> Response = Transport.ApiClient.SendRequest<creativeGetChangedIdListResponse>(header, base.BuildUrl("creative/getChangedIdList", "", ""), v.Data(), 3, false);

            return Response;

        }

        /// <summary>
        /// 按创意ID查询创意状态
        /// </summary>
        /// <param name="header"></param>
        /// <param name="postData"></param>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Result<creativeGetStatusByIdListResponse> getStatusByIdList(AuthHeader header, creativeGetStatusByIdListRequest postData)
        {

            // postData is used directly. A null or empty idList drops the parameter entirely, as
            // in getInfoByIdList.
            PostData<creativeGetStatusByIdListRequest> v = new PostData<creativeGetStatusByIdListRequest>(postData, BuildHttpParameters(postData));

            // Returns creativeStatusInfo rows holding the id, optStatus, status and mobileStatus
            // of each creative.
            Result<creativeGetStatusByIdListResponse> Response = Transport.ApiClient.SendRequest<creativeGetStatusByIdListResponse>(header, base.BuildUrl("creative/getStatusByIdList", "", ""), v.Data(), 3, false);

            return Response;

        }
        #endregion


        #region 服务参数
        
        /// <summary>
        /// add服务参数
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private List<APIHttpParameter> BuildHttpParameters(creativeAddRequest o)
        {

            // Builds the parameters for add: a single entry named creatives.
            List<APIHttpParameter> Parameters = new List<APIHttpParameter>();
            /** 添加参数 creatives **/
            string creativesJsonData = Prilarix.Common.MyJson.SerializeObject(o.creatives, "");
            // The whole array goes as one JSON-text parameter rather than one parameter per
            // creative. The second argument to SerializeObject is passed as an empty string at
            // every call site here.
            Parameters.Add(new APIHttpParameter("creatives", creativesJsonData));
            return Parameters;

        }

        /// <summary>
        /// update服务参数
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private List<APIHttpParameter> BuildHttpParameters(creativeUpdateRequest o)
        {

            // Same shape as the add builder, but reads creativeUpdateInfo objects, so the JSON
            // includes each creative's id.
            List<APIHttpParameter> Parameters = new List<APIHttpParameter>();
            /** 添加参数 creatives **/
            string creativesJsonData = Prilarix.Common.MyJson.SerializeObject(o.creatives, "");
            // The parameter name creatives is shared with add; only the endpoint path tells the
            // two requests apart.
            Parameters.Add(new APIHttpParameter("creatives", creativesJsonData));
            return Parameters;

        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private List<APIHttpParameter> BuildHttpParameters(creativeGetInfoByIdListRequest o)
        {

            // Builds the parameters for getInfoByIdList, which can end up as an empty list.
            List<APIHttpParameter> Parameters = new List<APIHttpParameter>();
            /** 添加参数 idList **/
            if (o.idList != null && o.idList.Length > 0)
            {
                // Runs only for a non-null array with at least one element. For example, new
                // long[0] yields an empty parameter list, not an empty JSON array.
                string creativeIdJsonData = Prilarix.Common.MyJson.SerializeObject(o.idList, "");
                Parameters.Add(new APIHttpParameter("idList", creativeIdJsonData));
            }
            // The returned list has zero or one entries, depending on the guard above.
            return Parameters;

        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private List<APIHttpParameter> BuildHttpParameters(creativeGetStatusByIdListRequest o)
        {

            // Matches the getInfoByIdList builder line for line but is bound to
            // creativeGetStatusByIdListRequest, a distinct type, so it needs its own overload.
            List<APIHttpParameter> Parameters = new List<APIHttpParameter>();
            /** 添加参数 idList **/
            if (o.idList != null && o.idList.Length > 0)
            {
                // Reached only when idList holds at least one ID. Otherwise no idList parameter is
                // sent.
                string creativeIdJsonData = Prilarix.Common.MyJson.SerializeObject(o.idList, "");
                Parameters.Add(new APIHttpParameter("idList", creativeIdJsonData));
            }
            return Parameters;

        }

        /// <summary>
        /// deleteByIdList服务参数
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private List<APIHttpParameter> BuildHttpParameters(creativeDeleteByIdListRequest o)
        {

            // Builds the parameters for deleteByIdList, with no guard on the array.
            List<APIHttpParameter> Parameters = new List<APIHttpParameter>();
            /** 添加参数 idList **/
            string idListJsonData = Prilarix.Common.MyJson.SerializeObject(o.idList, "");
            // Always added, even when idList is null or empty, so the server sees whatever
            // SerializeObject makes of those values.
            Parameters.Add(new APIHttpParameter("idList", idListJsonData));
            return Parameters;

        }

        /// <summary>
        /// getIdListByGroupId服务参数
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private List<APIHttpParameter> BuildHttpParameters(creativeGetIdListByGroupIdRequest o)
        {

            // Builds the parameters for getIdListByGroupId: groupId always, status only when set.
            List<APIHttpParameter> Parameters = new List<APIHttpParameter>();
            /** 添加参数 groupId **/
            Parameters.Add(new APIHttpParameter("groupId", o.groupId));

            if (!string.IsNullOrEmpty(o.status))
            {

                // status is sent only when it is neither null nor "". For example, status "run"
                // adds a second parameter, while status "" leaves groupId alone.
                Parameters.Add(new APIHttpParameter("status", o.status));
            }

            // groupId is a long and is always present, so an unset request sends 0.
            return Parameters;

        }

        /// <summary>
        /// getChangedIdList服务参数
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private List<APIHttpParameter> BuildHttpParameters(creativeGetChangedIdListRequest o)
        {

            // The list always has exactly one entry, fromTime, whatever its value.
            return new List<APIHttpParameter>() {
                new APIHttpParameter("fromTime",o.fromTime)
            };
        }
        #endregion




        #region Request 参数模型，创意添加接口 add
        /// <summary>
        /// 创意添加接口(add) 创意对象
        /// </summary>
        public class creativeAddInfo
        {
            /// <summary>
            /// Each property in these models is a plain get/set over a private backing field with
            /// no validation. Limits written in the XML docs are left to the remote API. Unset
            /// longs are 0 and unset strings are null.
            /// </summary>
            private long _groupId;
            /// <summary>
            /// 推广组ID（必选）
            /// </summary>
            public long groupId
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _groupId; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _groupId = value; }
            }

            /// <summary>
            /// title and description1 are marked required in the docs, but nothing here rejects
            /// null. A missing value is caught only by the server.
            /// </summary>
            private string _title;
            /// <summary>
            /// 标题（必选）
            /// </summary>
            public string title
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _title; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _title = value; }
            }

            private string _description1;
            /// <summary>
            /// 描述（必选）
            /// </summary>
            public string description1
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _description1; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _description1 = value; }
            }


            /// <summary>
            /// By the documented rule, description1 and description2 together stay within 70
            /// characters. For example, 40 plus 30 fits, while 40 plus 31 does not. The code does
            /// not count.
            /// </summary>
            private string _description2;
            /// <summary>
            /// 描述（非必须）。和描述（必选）组合后不超过70个字，最长字数不能超过70
            /// </summary>
            public string description2
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _description2; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _description2 = value; }
            }


            /// <summary>
            /// Under the documented half-width rule, each Chinese or full-width character counts as
            /// 2. So 45 such characters count as 90 and fit within 91, while 46 count as 92 and do
            /// not. Nothing here measures it.
            /// </summary>
            private string _descSecondLine;
            /// <summary>
            /// 描述3（非必须）。最长半角91字符（中文和全角状态数字等符号需转换成对应的两个半角字符）标准版使用
            /// </summary>
            public string descSecondLine
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _descSecondLine; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _descSecondLine = value; }
            }

            /// <summary>
            /// destinationUrl is spelled with lower-case "rl" here, while creativeInfo uses
            /// destinationURL, so copying between the models must map the two names by hand.
            /// </summary>
            private string _destinationUrl;
            /// <summary>
            /// 访问URL
            /// </summary>
            public string destinationUrl
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _destinationUrl; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _destinationUrl = value; }
            }



            private string _displayUrl;
            /// <summary>
            /// 显示URL
            /// </summary>
            public string displayUrl
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _displayUrl; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _displayUrl = value; }
            }

            private string _mobileDestinationUrl;
            /// <summary>
            /// 移动端访问URL
            /// </summary>
            public string mobileDestinationUrl
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _mobileDestinationUrl; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _mobileDestinationUrl = value; }
            }

            private string _mobileDisplayUrl;
            /// <summary>
            /// 移动端显示URL
            /// </summary>
            public string mobileDisplayUrl
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _mobileDisplayUrl; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _mobileDisplayUrl = value; }
            }

            /// <summary>
            /// Per the doc, values outside the accepted range are reset to empty on the server
            /// side. No client-side check exists.
            /// </summary>
            private string _deeplinkUrl;
            /// <summary>
            /// deeplink跳转页，仅标准版使用，不在该取值范围内的会被默认为空
            /// </summary>
            public string deeplinkUrl
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _deeplinkUrl; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _deeplinkUrl = value; }
            }



            /// <summary>
            /// status is a free string, not an enum, so a misspelt value such as "Run" passes
            /// through unchanged to the server.
            /// </summary>
            private string _status;
            /// <summary>
            /// 状态（非必须）。pause暂停，后台审核中，效果不佳等，run运行中，pauseByUser日预算达上限暂停
            /// </summary>
            public string status
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _status; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _status = value; }
            }



        }

        /// <summary>
        /// 添加创意请求对象
        /// </summary>
        [Serializable]
        public class creativeAddRequest
        {
            /// <summary>
            /// The only member of the add request. The builder serializes this array and nothing
            /// else from the object.
            /// </summary>
            private creativeAddInfo[] _creatives;
            /// <summary>
            /// 创意对象数组
            /// </summary>
            public creativeAddInfo[] creatives
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _creatives; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _creatives = value; }
            }

        }

        public class creativeAddResponse
        {
            /// <summary>
            /// IDs of the creatives that were created. Read it together with failures, since the
            /// response model carries both.
            /// </summary>
            private List<long> _creativeIdList;

            /// <summary>
            /// 创意ID组
            /// </summary>
            public List<long> creativeIdList
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _creativeIdList; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _creativeIdList = value; }
            }

            /// <summary>
            /// FailureItem is declared elsewhere, and its fields hold the per-creative reason an
            /// add failed.
            /// </summary>
            private List<FailureItem> _failures;
            /// <summary>
            /// 添加失败详情
            /// </summary>
            public List<FailureItem> failures
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _failures; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _failures = value; }
            }
        }
        #endregion

        #region Request 参数模型，创意更新接口 update
        /// <summary>
        /// 创意更新接口(update) 创意对象
        /// </summary>
        public class creativeUpdateInfo
        {
            /// <summary>
            /// The creative to update is chosen by this id. Left at its default of 0, it is still
            /// serialized and sent.
            /// </summary>
            private long _id;
            /// <summary>
            /// 创意id（必选）
            /// </summary>
            public long id
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _id; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _id = value; }
            }

            private string _title;
            /// <summary>
            /// 标题（必选）
            /// </summary>
            public string title
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _title; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _title = value; }
            }

            private string _description1;
            /// <summary>
            /// 描述（必选）
            /// </summary>
            public string description1
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _description1; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _description1 = value; }
            }

            /// <summary>
            /// Carries the same combined 70-character rule as the add model, and it is equally
            /// unchecked.
            /// </summary>
            private string _description2;
            /// <summary>
            /// 描述（非必须）。和描述（必选）组合后不超过70个字，最长字数不能超过70
            /// </summary>
            public string description2
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _description2; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _description2 = value; }
            }

            private string _descSecondLine;
            /// <summary>
            /// 描述3（非必须）。最长半角91字符（中文和全角状态数字等符号需转换成对应的两个半角字符）标准版使用
            /// </summary>
            public string descSecondLine
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _descSecondLine; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _descSecondLine = value; }
            }


            private string _destinationUrl;
            /// <summary>
            /// 访问URL
            /// </summary>
            public string destinationUrl
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _destinationUrl; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _destinationUrl = value; }
            }



            private string _displayUrl;
            /// <summary>
            /// 显示URL
            /// </summary>
            public string displayUrl
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _displayUrl; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _displayUrl = value; }
            }

            private string _mobileDestinationUrl;
            /// <summary>
            /// 移动端访问URL
            /// </summary>
            public string mobileDestinationUrl
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _mobileDestinationUrl; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _mobileDestinationUrl = value; }
            }

            private string _mobileDisplayUrl;
            /// <summary>
            /// 移动端显示URL
            /// </summary>
            public string mobileDisplayUrl
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _mobileDisplayUrl; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _mobileDisplayUrl = value; }
            }
            /// <summary>
            /// Documented as used only by the standard edition, and serialized like every other
            /// property when set.
            /// </summary>
            private string _deeplinkUrl;
            /// <summary>
            /// deeplink跳转页，仅标准版使用，不在该取值范围内的会被默认为空
            /// </summary>
            public string deeplinkUrl
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _deeplinkUrl; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _deeplinkUrl = value; }
            }


            /// <summary>
            /// Sending a status such as pause along with other fields changes both in one update
            /// call.
            /// </summary>
            private string _status;
            /// <summary>
            /// 状态（非必须）。pause暂停，后台审核中，效果不佳等，run运行中，pauseByUser日预算达上限暂停
            /// </summary>
            public string status
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _status; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _status = value; }
            }
        }

        /// <summary>
        /// creativeUpdateRequest
        /// </summary>
        [Serializable]
        public class creativeUpdateRequest
        {
            private creativeUpdateInfo[] _creatives;
            /// <summary>
            /// 创意对象数组
            /// </summary>
            public creativeUpdateInfo[] creatives
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _creatives; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _creatives = value; }
            }

        }


        /// <summary>
        /// creativeUpdateResponse
        /// </summary>
        public class creativeUpdateResponse
        {
            /// <summary>
            /// Count of rows the server changed. Comparing it with the number of creatives sent
            /// shows how many failed.
            /// </summary>
            private int _affectedRecords;
            /// <summary>
            /// 数据影响的条数
            /// </summary>
            public int affectedRecords
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _affectedRecords; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _affectedRecords = value; }
            }

            /// <summary>
            /// Kept as the raw string the server returns, which may hold ranges rather than single
            /// IDs. failCreativeIdArr turns it into IDs.
            /// </summary>
            private string _failCreativeIds;
            /// <summary>
            /// 出错的记录ID 由于是子账户操作 failCreativeIds会返回遍历后的方式如500到502的记录出错 会返回[“500-502”]类似jsonArray格式的字符串，请注意解析。
            /// </summary>
            public string failCreativeIds
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _failCreativeIds; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _failCreativeIds = value; }
            }
            /// <summary>
            /// 修改失败的id列表
            /// </summary>
            public long[] failCreativeIdArr
            {
                // A computed, read-only view with no setter, so it follows whatever
                // failCreativeIds holds at the moment of the read.
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get
                {
                    // A null or empty raw string yields a new zero-length array rather than null,
                    // so callers can iterate the result without a null check.
                    if (string.IsNullOrEmpty(this.failCreativeIds))
                    {
                        return new long[] { };
                    }
                    // The raw string is parsed on every read; nothing is cached, so each access
                    // parses again. Entries may be plain IDs or range strings such as "500-502",
                    // which are expanded into every ID in the range.
                    List<long> ids = new List<long>();
                    // Outer whitespace and any leading '[' or trailing ']' characters are removed
                    // before splitting on commas. For example, ["500-502","510"] splits into two
                    // tokens, "500-502" and "510", each still in quotes.
                    foreach (string item in this.failCreativeIds.Trim().TrimStart('[').TrimEnd(']').Split(','))
                    {
                        // Strips straight double quotes and the curly quotes “ and ” that appear
                        // in the documented example, with a trim on both sides to catch spaces
                        // inside the quotes.
                        string token = item.Trim().Trim('"', '“', '”').Trim();
                        // Skips tokens left empty, such as the only token of "[]" or the piece
                        // after a trailing comma. So "[]" yields an empty array.
                        if (token.Length == 0)
                        {
                            continue;
                        }
                        // A range splits into its two ends, so "500-502" becomes "500" and "502".
                        // Any parts after the second are ignored, so "1-2-3" reads as 1 to 2.
                        string[] bounds = token.Split('-');
                        // A token that is not a valid long makes long.Parse throw FormatException
                        // out of the getter. This includes a token starting with '-', whose first
                        // part is empty.
                        long from = long.Parse(bounds[0].Trim());
                        // A single ID such as "510" has no second part, so the range collapses to
                        // 510 through 510.
                        long to = bounds.Length > 1 ? long.Parse(bounds[1].Trim()) : from;
                        // Inclusive on both ends: "500-502" adds 500, 501 and 502. A reversed
                        // range such as "502-500" adds nothing.
                        for (long id = from; id <= to; id++)
                        {
                            ids.Add(id);
                        }
                    }
                    // IDs appear in the order their tokens appear, and a repeated ID or
                    // overlapping ranges produce duplicates.
                    return ids.ToArray();
                }
            }


            /// <summary>
            /// Per the doc, an entry whose id is -1 means the server found no matching item.
            /// Otherwise its detail field gives the reason.
            /// </summary>
            private List<FailureItem> _failures;
            /// <summary>
            /// 更新失败详情 行对应的id为“-1”，说明后台找不到该dmoId的条目，否则原因见dtl字段
            /// </summary>
            public List<FailureItem> failures
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _failures; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _failures = value; }
            }
        }
        #endregion


        #region Request 参数模型，创意删除接口 deleteByIdList
        [Serializable]
        public class creativeDeleteByIdListRequest
        {
            /// <summary>
            /// Serialized by the delete builder even when null. The 500-element limit in the doc is
            /// not enforced before sending.
            /// </summary>
            private long[] _idList;
            /// <summary>
            /// 创意ID，最大数组长度500
            /// </summary>
            public long[] idList
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _idList; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _idList = value; }
            }

        }


        public class creativeDeleteByIdListResponse
        {
            /// <summary>
            /// The number of creatives actually deleted, which can be lower than the number of IDs
            /// sent.
            /// </summary>
            private int _affectedRecords;
            /// <summary>
            /// 成功影响条数
            /// </summary>
            public int affectedRecords
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _affectedRecords; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _affectedRecords = value; }
            }

        }
        #endregion


        #region Request 参数模型，获取创意ID列表接口 getIdListByGroupId
        public class creativeGetIdListByGroupIdRequest
        {
            /// <summary>
            /// Always sent by the builder, so leaving it unset queries group 0.
            /// </summary>
            private long _groupId;
            /// <summary>
            /// 推广组ID (必选)
            /// </summary>
            public long groupId
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _groupId; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _groupId = value; }
            }

            /// <summary>
            /// Optional filter. Null or "" omits it from the request, while any other text is sent
            /// as is, including values outside the documented list.
            /// </summary>
            private string _status;
            /// <summary>
            /// 创意状态（非必须）：　run　运行中 pause　暂停 pauseByUser用户暂停 user删除类型
            /// </summary>
            public string status
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _status; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _status = value; }
            }
        }


        /// <summary>
        /// creativeGetIdListByGroupIdResponse
        /// </summary>
        public class creativeGetIdListByGroupIdResponse
        {
            /// <summary>
            /// The IDs of the group's creatives that match the optional status filter.
            /// </summary>
            private List<long> _creativeIdList;
            /// <summary>
            /// 符合条件的id列表
            /// </summary>
            public List<long> creativeIdList
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _creativeIdList; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _creativeIdList = value; }
            }
        }
        #endregion


        #region Request 参数模型，根据创意ID获取创意基本信息接口 getInfoByIdList
        /// <summary>
        ///  creativeInfo
        /// </summary>
        public class creativeInfo
        {
            /// <summary>
            /// Response-side model filled from getInfoByIdList. Unlike the add and update models,
            /// it carries campaign, group and timestamp fields.
            /// </summary>
            private long _id;
            /// <summary>
            /// 创意ID(必选)
            /// </summary>
            public long id
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _id; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _id = value; }
            }

            /// <summary>
            /// campaignid and groupid are all lower-case here, while the add model uses groupId, so
            /// code copying between models must map each name.
            /// </summary>
            private long _campaignid;
            /// <summary>
            /// 推广计划ID
            /// </summary>
            public long campaignid
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _campaignid; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _campaignid = value; }
            }

            private long _groupid;
            /// <summary>
            /// 推广组ID
            /// </summary>
            public long groupid
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _groupid; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _groupid = value; }
            }

            private string _title;
            /// <summary>
            ///标题(必选)
            /// </summary>
            public string title
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _title; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _title = value; }
            }

            private string _description1;
            /// <summary>
            ///描述1(必选)
            /// </summary>
            public string description1
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _description1; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _description1 = value; }
            }

            private string _description2;
            /// <summary>
            ///描述2 长度不能超过70
            /// </summary>
            public string description2
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _description2; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _description2 = value; }
            }

            private string _descSecondLine;
            /// <summary>
            ///描述3
            /// </summary>
            public string descSecondLine
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _descSecondLine; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _descSecondLine = value; }
            }

            /// <summary>
            /// Named destinationURL with upper-case "URL". The add and update models use
            /// destinationUrl.
            /// </summary>
            private string _destinationURL;
            /// <summary>
            ///destinationURL
            /// </summary>
            public string destinationURL
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _destinationURL; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _destinationURL = value; }
            }

            private string _displayUrl;
            /// <summary>
            ///显示URL
            /// </summary>
            public string displayUrl
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _displayUrl; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _displayUrl = value; }
            }

            private string _mobileDestinationUrl;
            /// <summary>
            ///移动端destinationURL
            /// </summary>
            public string mobileDestinationUrl
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _mobileDestinationUrl; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _mobileDestinationUrl = value; }
            }

            private string _mobileDisplayUrl;
            /// <summary>
            ///移动端显示URL
            /// </summary>
            public string mobileDisplayUrl
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _mobileDisplayUrl; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _mobileDisplayUrl = value; }
            }

            private string _deeplinkUrl;
            /// <summary>
            ///deeplink跳转页
            /// </summary>
            public string deeplinkUrl
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _deeplinkUrl; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _deeplinkUrl = value; }
            }

            /// <summary>
            /// Three separate state fields, optStatus, status and mobileStatus, are returned as
            /// strings. Compare each one rather than assuming they agree.
            /// </summary>
            private string _optStatus;
            /// <summary>
            ///操作状态
            /// </summary>
            public string optStatus
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _optStatus; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _optStatus = value; }
            }

            private string _status;
            /// <summary>
            ///状态
            /// </summary>
            public string status
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _status; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _status = value; }
            }

            private string _mobileStatus;
            /// <summary>
            ///移动端状态
            /// </summary>
            public string mobileStatus
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _mobileStatus; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _mobileStatus = value; }
            }

            /// <summary>
            /// addTime and updateTime stay as strings, and parsing them into dates is left to the
            /// caller.
            /// </summary>
            private string _addTime;
            /// <summary>
            ///加入时间
            /// </summary>
            public string addTime
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _addTime; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _addTime = value; }
            }

            private string _updateTime;
            /// <summary>
            ///更改时间
            /// </summary>
            public string updateTime
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _updateTime; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _updateTime = value; }
            }



        }

        [Serializable]
        public class creativeGetInfoByIdListRequest
        {
            /// <summary>
            /// The builder sends this only when it is non-null and non-empty. With no IDs, the
            /// parameter is simply absent.
            /// </summary>
            private long[] _idList;
            /// <summary>
            /// 创意ID (必选结构)
            /// </summary>
            public long[] idList
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _idList; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _idList = value; }
            }

        }
        public class creativeGetInfoByIdListResponse
        {
            /// <summary>
            /// One creativeInfo per ID found, holding the latest values for each.
            /// </summary>
            private List<creativeInfo> _creativeList;
            /// <summary>
            /// 创意基本信息结果，包含了该id创建后修改的最新信息
            /// </summary>
            public List<creativeInfo> creativeList
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _creativeList; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _creativeList = value; }
            }

        }
        #endregion

        #region Request 参数模型，获取修改过的创意接口 getChangedIdList
        /// <summary>
        /// creativeGetChangedIdListRequest
        /// </summary>
        [Serializable]
        public class creativeGetChangedIdListRequest
        {
            /// <summary>
            /// The doc defines this as a millisecond Unix timestamp string within the past week.
            /// For example, DateTimeOffset.UtcNow.AddDays(-1).ToUnixTimeMilliseconds().ToString()
            /// gives a value in range. Nothing here checks the window.
            /// </summary>
            private string _fromTime;
            /// <summary>
            /// 起始时间，返回该时间后发生过变化的id信息，限定时间范围在一周以内，返回格式： 1496116256421语法： [timestamp]ms，必选结构
            /// </summary>
            public string fromTime
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _fromTime; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _fromTime = value; }
            }

        }

        public class creativeGetChangedIdListResponse
        {
            /// <summary>
            /// Holds strings, not longs like the other ID lists, so converting to long needs an
            /// explicit parse per entry.
            /// </summary>
            private List<string> _creativeIdList;
            /// <summary>
            /// 发生过变化的id列表，此列表返回变化时间内变化过的结果
            /// </summary>
            public List<string> creativeIdList
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _creativeIdList; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _creativeIdList = value; }
            }

        }
        #endregion


        #region Request 参数模型，按创意ID查询创意状态 getStatusByIdList
        /// <summary>
        /// creativeGetStatusByIdListRequest
        /// </summary>
        [Serializable]
        public class creativeGetStatusByIdListRequest
        {
            /// <summary>
            /// Turned into JSON text by the builder, and omitted entirely when null or empty. Per
            /// the doc, creatives in other states return only their id and a user status.
            /// </summary>
            private long[] _idList;
            /// <summary>
            /// 创意ID数组. 数组语法: 数组中元素之间用逗号分隔,数组值请加双引号,单个数组请以[]包括" 示例:"1,2,3,4" eg:["1","2","3"].\n仅可获取在推广中(run)、暂停(pause)、及用户暂停(pauseByUer)状态的创意，其他状态的创意默认返回仅返回id以及user状态，请知悉。 标准版该接口的返回值符合标准版获取创意状态规范，其余值均和获取移动端创意相同（必选）
            /// </summary>
            public long[] idList
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _idList; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _idList = value; }
            }

        }

        /// <summary>
        /// creativeStatusInfo
        /// </summary>
        public class creativeStatusInfo
        {
            /// <summary>
            /// Identifies which requested creative this status row belongs to, since rows are
            /// matched by id and not by position.
            /// </summary>
            private long _id;
            /// <summary>
            /// 创意ID(必选)
            /// </summary>
            public long id
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _id; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _id = value; }
            }

            /// <summary>
            /// optStatus, status and mobileStatus are separate strings. They are passed through
            /// without mapping to any enum.
            /// </summary>
            private string _optStatus;
            /// <summary>
            /// 操作状态
            /// </summary>
            public string optStatus
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _optStatus; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _optStatus = value; }
            }

            private string _status;
            /// <summary>
            /// 状态
            /// </summary>
            public string status
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _status; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _status = value; }
            }

            private string _mobileStatus;
            /// <summary>
            /// 移动端状态
            /// </summary>
            public string mobileStatus
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _mobileStatus; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _mobileStatus = value; }
            }
        }

        public class creativeGetStatusByIdListResponse
        {
            /// <summary>
            /// One creativeStatusInfo per returned creative, filled by the response deserializer.
            /// </summary>
            private List<creativeStatusInfo> _creativeList;
            /// <summary>
            /// 状态信息结果
            /// </summary>
            public List<creativeStatusInfo> creativeList
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return _creativeList; }
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set { _creativeList = value; }
            }

        }
        #endregion
    }
}
