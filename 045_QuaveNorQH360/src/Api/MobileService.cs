/*
 * Wraps five phone-pool operations behind typed request and response classes: bulk add, bulk
 * update, lookup by group ids, lookup by pool ids and delete by pool ids. Every public method
 * takes the same path. A private Convert helper serializes the request's one array property with
 * MyJson into a single APIHttpParameter named after that property. PostData pairs that list with
 * the original request, and its Data() output goes to Transport.ApiClient.SendRequest together
 * with the caller's AuthHeader and a URL from BuildUrl. The class declares no fields, so separate
 * calls share no state here.
 */
using System;
using System.Collections.Generic;
using Prilarix.Common;


namespace QuaveNor.QH360.Api
{
    /// <summary>
    /// Each region nests its request, response and element types beside the public method that
    /// sends them and the private helper that flattens them.
    /// </summary>
    public class MobileService : serviceBaisc
    {
        #region PhonePool #手机号码群号池接口
        #region addPhone #批量新增号码
        /// <summary>
        /// One element of the JSON array sent as "phones". Because groupId is a non-nullable long,
        /// it cannot be null and holds 0 when left unset.
        /// </summary>
        public class phoneAddInfo
        {
            //平台公共组; 按量组查询入口: /3.1/mobile/group/page; 如果传入null或者空，则表示放到账号“默认组”，可通过组表查询带入的id。最大长度10位数字
            public long groupId { get; set; }

            //具体电话号码，普通非英文字母数字符号；亿级别，必填
            public string phone { get; set; }

            //手机在线状态; online: 机主上线接受任务，offline: 机主下线不接受任务, stop: 机主暂停接受任务
            public string status { get; set; }
        }
        /// <summary>
        /// 接口告知 批量新增号码
        /// </summary>
        [Serializable]
        public class mobileAddPhoneRequest
        {
            //群号下的电话号码的详细信息
            public phoneAddInfo[] phones { get; set; }
        }

        /// <summary>
        /// mobileSublinkPhoneIdList carries the pool ids the server assigned, and failures carries
        /// its error details. Those ids are what updatePhone, getPhoneInfoByIdList and
        /// deletePhoneByIdList take as input.
        /// </summary>
        public class mobileAddPhoneResponse
        {
            //电话池id
            public List<Int64> mobileSublinkPhoneIdList { get; set; }

            //详细的错误信息
            public List<FailureItem> failures { get; set; }
        }

        /// <summary>
        /// 批量新增电话
        /// POST：/3.1/mobile/sublink/phone/bulk/add
        /// </summary>
        /// <param name="header"></param>
        /// <param name="postData"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<mobileAddPhoneResponse> addPhone(AuthHeader header,
        mobileAddPhoneRequest postData)
        {
            // The helper runs while the PostData is being built, before any request goes out. A
            // null postData throws NullReferenceException there when o.phones is read, so nothing
            // is sent.
            PostData<mobileAddPhoneRequest> rawPost = new PostData<mobileAddPhoneRequest>(postData, ConvertmobileAddPhonePostData(postData));
            // BuildUrl gets empty strings for its last two arguments, and SendRequest gets 3 and
            // false. All five methods in this class pass exactly these values.
            return Transport.ApiClient.SendRequest<mobileAddPhoneResponse>(header, BuildUrl(UrlPath.MobileSublinkPhonBulkAdd, "", ""), rawPost.Data(), 3, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private List<APIHttpParameter> ConvertmobileAddPhonePostData(mobileAddPhoneRequest o)
        {
            List<APIHttpParameter> apiHttpPramList = new List<APIHttpParameter>();
            // The whole array becomes one JSON string. Two phones produce one "phones" parameter
            // whose value is a two-element array, not two parameters.
            string ja = MyJson.SerializeObject(o.phones, "");
            apiHttpPramList.Add(new APIHttpParameter("phones", ja));
            return apiHttpPramList;
        }
        #endregion

        #region updatePhone #批量更新号码
        /// <summary>
        /// Addresses an existing entry by its pool id rather than by group. This type has no
        /// groupId, so an update cannot move a phone to another group.
        /// </summary>
        public class phoneUpdateInfo
        {
            //电话池id
            public Int64 id { get; set; }

            //具体电话号码，普通非英文字母数字符号；亿级别，必填
            public string phone { get; set; }

            //手机在线状态; online: 机主上线接受任务，offline: 机主下线不接受任务, stop: 机主暂停接受任务
            public string status { get; set; }
        }
        /// <summary>
        /// 接口告知 批量更新号码
        /// </summary>
        [Serializable]
        public class mobileUpdatePhoneRequest
        {
            //群号下的电话号码的详细信息
            public phoneUpdateInfo[] phones { get; set; }
        }

        /// <summary>
        /// affectedRecords counts rows the server changed. failMobileSublinkPhoneIds is a single
        /// string rather than a list, so callers must parse it themselves.
        /// </summary>
        public class mobileUpdatePhoneResponse
        {
            //更新的记录数
            public int affectedRecords { get; set; }

            //更新失败的电话池id
            public string failMobileSublinkPhoneIds { get; set; }

            //详细的错误信息
            public List<FailureItem> failures { get; set; }
        }

        /// <summary>
        /// 批量更新电话
        /// POST：/3.1/mobile/sublink/phone/bulk/update
        /// </summary>
        /// <param name="header"></param>
        /// <param name="postData"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<mobileUpdatePhoneResponse> updatePhone(AuthHeader header,
        mobileUpdatePhoneRequest postData)
        {
            // The same flow as addPhone, and a null postData fails in the helper the same way,
            // before any request is made.
            PostData<mobileUpdatePhoneRequest> rawPost = new PostData<mobileUpdatePhoneRequest>(postData, ConvertmobileUpdatePhonePostData(postData));
            // Only the UrlPath constant and the response type differ from addPhone. The trailing 3
            // and false are unchanged.
            return Transport.ApiClient.SendRequest<mobileUpdatePhoneResponse>(header, BuildUrl(UrlPath.MobileSublinkPhonBulkUpdate, "", ""), rawPost.Data(), 3, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private List<APIHttpParameter> ConvertmobileUpdatePhonePostData(mobileUpdatePhoneRequest o)
        {
            List<APIHttpParameter> apiHttpPramList = new List<APIHttpParameter>();
            // Serialized under the same "phones" key as the add request, so the server tells add
            // from update only by the URL and the element shape.
            string ja = MyJson.SerializeObject(o.phones, "");
            apiHttpPramList.Add(new APIHttpParameter("phones", ja));
            return apiHttpPramList;
        }
        #endregion

        #region getPhoneInfoByGroupIdList #查看手机号码信息（接口三：根据群组查询）
        /// <summary>
        /// A shared row type returned by both lookup operations. Both arrive at a fixed position in
        /// a JSON array.
        /// </summary>
        public class mobileSublinkPhoneListInfo
        {
            //电话池id
            public Int64 id { get; set; }

            //群组号
            public Int64 groupId { get; set; }

            //手机号码
            public string phone { get; set; }

            //优化状态
            public string optStatus { get; set; }

            //系统状态
            public string sysStatus { get; set; }

            //审核状态
            public string auditStatus { get; set; }

            //添加时间
            public DateTime addTime { get; set; }

            //更新时间
            public DateTime updateTime { get; set; }
        }
        /// <summary>
        /// 查看手机号码信息（接口三：根据群组查询）
        /// </summary>
        [Serializable]
        public class getPhoneInfoByGroupIdListRequest
        {
            /// <summary>
            /// Group ids to look up. The whole array is sent as one JSON value under "groupIdList".
            /// </summary>
            public Int64[] groupIdList { get; set; }
        }

        public class getPhoneInfoByGroupIdListResponse
        {
            /// <summary>
            /// Rows for the requested groups, each in the mobileSublinkPhoneListInfo shape.
            /// </summary>
            public List<mobileSublinkPhoneListInfo> mobileSublinkPhoneList { get; set; }

            //详细的错误信息
            public List<FailureItem> failures { get; set; }
        }

        /// <summary>
        /// 根据手机群组Id查询手机信息
        /// POST：/mobile/sublink/phone/getPhoneInfByGroupIdList
        /// </summary>
        /// <param name="header"></param>
        /// <param name="postData"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<getPhoneInfoByGroupIdListResponse> getPhoneInfoByGroupIdList(AuthHeader header,
        getPhoneInfoByGroupIdListRequest postData)
        {
            // A null postData throws in the helper when o.groupIdList is read, before anything is
            // sent.
            PostData<getPhoneInfoByGroupIdListRequest> rawPost = new PostData<getPhoneInfoByGroupIdListRequest>(postData, ConvertgetPhoneInfoByGroupIdListPostData(postData));
            // Uses UrlPath.MobileSublinkPhoneGetPhoneInfByGroupIdList. The path is taken from that
            // constant, not from the text of the summary above.
            return Transport.ApiClient.SendRequest<getPhoneInfoByGroupIdListResponse>(header, BuildUrl(UrlPath.MobileSublinkPhoneGetPhoneInfByGroupIdList, "", ""), rawPost.Data(), 3, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private List<APIHttpParameter> ConvertgetPhoneInfoByGroupIdListPostData(getPhoneInfoByGroupIdListRequest o)
        {
            List<APIHttpParameter> apiHttpPramList = new List<APIHttpParameter>();
            // An array of two ids, say 7 and 9, is serialized by MyJson and added as the single
            // parameter "groupIdList".
            string ja = MyJson.SerializeObject(o.groupIdList, "");
            apiHttpPramList.Add(new APIHttpParameter("groupIdList", ja));
            return apiHttpPramList;
        }
        #endregion

        #region getPhoneInfoByIdList #查看手机号码信息（接口四：根据id查询）
        /// <summary>
        /// 查看手机号码信息（接口四：根据id查询）
        /// </summary>
        [Serializable]
        public class getPhoneInfoByIdListRequest
        {
            /// <summary>
            /// Pool ids as returned by addPhone, not group ids.
            /// </summary>
            public Int64[] idList { get; set; }
        }

        public class getPhoneInfoByIdListResponse
        {
            /// <summary>
            /// Same row shape as the group lookup, so one consumer can handle the results of either
            /// query.
            /// </summary>
            public List<mobileSublinkPhoneListInfo> mobileSublinkPhoneList { get; set; }

            //详细的错误信息
            public List<FailureItem> failures { get; set; }
        }

        /// <summary>
        /// 根据电话池Id查询手机信息
        /// POST：/mobile/sublink/phone/getPhoneInfByIdList
        /// </summary>
        /// <param name="header"></param>
        /// <param name="postData"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<getPhoneInfoByIdListResponse> getPhoneInfoByIdList(AuthHeader header,
        getPhoneInfoByIdListRequest postData)
        {
            // A null postData throws in ConvertgetPhoneInfoByIdListPostData before the request is
            // sent.
            PostData<getPhoneInfoByIdListRequest> rawPost = new PostData<getPhoneInfoByIdListRequest>(postData, ConvertgetPhoneInfoByIdListPostData(postData));
            // Differs from the group lookup only in its UrlPath constant and request type.
            return Transport.ApiClient.SendRequest<getPhoneInfoByIdListResponse>(header, BuildUrl(UrlPath.MobileSublinkPhoneGetPhoneInfByIdList, "", ""), rawPost.Data(), 3, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private List<APIHttpParameter> ConvertgetPhoneInfoByIdListPostData(getPhoneInfoByIdListRequest o)
        {
            List<APIHttpParameter> apiHttpPramList = new List<APIHttpParameter>();
            // The key is "idList". It must match the property name the endpoint reads, because the
            // helper sets it by hand rather than deriving it.
            string ja = MyJson.SerializeObject(o.idList, "");
            apiHttpPramList.Add(new APIHttpParameter("idList", ja));
            return apiHttpPramList;
        }
        #endregion

        #region deletePhoneByIdList #批量删除手机号码信息（根据id）
        /// <summary>
        /// 批量删除手机号码信息（根据id）
        /// </summary>
        public class mobileDeleteByIdListRequest
        {
            /// <summary>
            /// The same key and shape as getPhoneInfoByIdListRequest. A delete payload and a lookup
            /// payload are identical, and only the URL decides which action runs.
            /// </summary>
            public Int64[] idList { get; set; }
        }

        /// <summary>
        /// affectedRecords is the number of rows removed. Any per-id problems come back in
        /// failures.
        /// </summary>
        public class mobileDeleteByIdListResponse
        {
            //删除的记录数
            public int affectedRecords { get; set; }

            //详细的错误信息
            public List<FailureItem> failures { get; set; }
        }

        /// <summary>
        /// 批量删除手机号码信息（根据id）
        /// </summary>
        /// <param name="header"></param>
        /// <param name="postData"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Result<mobileDeleteByIdListResponse> deletePhoneByIdList(AuthHeader header,
        mobileDeleteByIdListRequest postData)
        {
            // As in the other methods, a null postData throws in the helper before anything
            // reaches the server.
            PostData<mobileDeleteByIdListRequest> rawPost = new PostData<mobileDeleteByIdListRequest>(postData, ConvertmobileDeleteByIdListPostData(postData));
            // Uses UrlPath.MobileSublinkPhoneDeleteByIdList. Sending this payload to the lookup
            // path, or the reverse, would still produce a well-formed request.
            return Transport.ApiClient.SendRequest<mobileDeleteByIdListResponse>(header, BuildUrl(UrlPath.MobileSublinkPhoneDeleteByIdList, "", ""), rawPost.Data(), 3, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private List<APIHttpParameter> ConvertmobileDeleteByIdListPostData(mobileDeleteByIdListRequest o)
        {
            List<APIHttpParameter> apiHttpPramList = new List<APIHttpParameter>();
            // Serializes the id array into one JSON string under "idList", the same way the lookup
            // helper does.
            string ja = MyJson.SerializeObject(o.idList, "");
            apiHttpPramList.Add(new APIHttpParameter("idList", ja));
            return apiHttpPramList;
        }
        #endregion
        #endregion
    }
}
