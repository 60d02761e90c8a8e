using System;
using System.Collections.Generic;
using Transport;
using Prilarix.Common;

namespace QuaveNor.QH360.Api
{
    /// <summary>
    /// Wraps the creative endpoints. Each public method turns its request object into a list of
    /// form parameters, then posts them to a path looked up by a fixed index, with the same
    /// trailing arguments every time.
    /// </summary>
    public class FengwuService : serviceBaisc
    {
        /// <summary>
        /// 创意 - 新建
        /// </summary>
        /// <param name="header">认证实体</param>
        /// <param name="postData">参数实体</param>
        /// <returns></returns>
        public Result<fengwuAddResponse> add(AuthHeader header, fengwuAddRequest postData)
        {
            // The request object and its flattened parameter list are handed to PostData together.
            // The parameter list is what determines which keys appear in the call.
            PostData<fengwuAddRequest> data = new PostData<fengwuAddRequest>(postData, GetAddParameters(postData));
            // The trailing arguments 3 and false are passed identically by every method in this
            // class. Any change to them should be made in all five calls together.
            return Transport.ApiClient.SendRequest<fengwuAddResponse>(header, BuildUrl(StringTable.LookupStrings.Get(1796), "", ""), data.Data(), 3, false);
        }

        /// <summary>
        /// 创意 - 修改
        /// </summary>
        /// <param name="header">认证实体</param>  
        /// <param name="postData">参数实体</param>
        /// <returns></returns>
        public Result<fengwuUpdateResponse> update(AuthHeader header, fengwuUpdateRequest postData)
        {
            PostData<fengwuUpdateRequest> data = new PostData<fengwuUpdateRequest>(postData, GetUpdateParameters(postData));
            return Transport.ApiClient.SendRequest<fengwuUpdateResponse>(header, BuildUrl(StringTable.LookupStrings.Get(1806), "", ""), data.Data(), 3, false);
        }

        /// <summary>
        /// 创意 - 批量修改状态
        /// </summary>
        /// <param name="header">认证实体</param> 
        /// <param name="postData">参数实体</param>
        /// <returns></returns>
        public Result<fengwuUpdateStatusByIdListResponse> updateStatusByIdList(AuthHeader header, fengwuUpdateStatusByIdListRequest postData)
        {
            PostData<fengwuUpdateStatusByIdListRequest> data = new PostData<fengwuUpdateStatusByIdListRequest>(postData, GetUpdateStatusParameters(postData));
            return Transport.ApiClient.SendRequest<fengwuUpdateStatusByIdListResponse>(header, BuildUrl(StringTable.LookupStrings.Get(3358), "", ""), data.Data(), 3, false);
        }

        /// <summary>
        /// 创意 - 通过ID获取创意详细信息
        /// </summary>
        /// <param name="header">认证实体</param>
        /// <param name="postData">参数实体</param>
        /// <returns></returns>
        public Result<fengwuGetInfoByIdListResponse> getInfoByIdList(AuthHeader header, fengwuGetInfoByIdListRequest postData)
        {
            PostData<fengwuGetInfoByIdListRequest> data = new PostData<fengwuGetInfoByIdListRequest>(postData, GetIdListParameters(postData));
            return Transport.ApiClient.SendRequest<fengwuGetInfoByIdListResponse>(header, BuildUrl(StringTable.LookupStrings.Get(1848), "", ""), data.Data(), 3, false);
        }

        /// <summary>
        /// 创意 - 通过条件获取创意详细信息
        /// </summary>
        /// <param name="header">认证实体</param> 
        /// <param name="postData">参数实体</param>
        /// <returns></returns>
        public Result<fengwuGetInfoByConditionResponse> getInfoByCondition(AuthHeader header, fengwuGetInfoByConditionRequest postData)
        {
            PostData<fengwuGetInfoByConditionRequest> data = new PostData<fengwuGetInfoByConditionRequest>(postData, GetConditionParameters(postData));
            return Transport.ApiClient.SendRequest<fengwuGetInfoByConditionResponse>(header, BuildUrl(StringTable.LookupStrings.Get(3402), "", ""), data.Data(), 3, false);
        }

        /// <summary>
        /// Builds the form parameters for creating creatives. The group list always comes first,
        /// followed by each banner format in a fixed order: windows, guides, links, lists,
        /// sublinks, shortGuides. Only non-empty formats are included. The status property of the
        /// request is not read here.
        /// </summary>
        private List<APIHttpParameter> GetAddParameters(fengwuAddRequest o)
        {
            List<APIHttpParameter> parameterList = new List<APIHttpParameter>();
            // groupIdList is serialized unconditionally, unlike the banner arrays. A null list is
            // passed straight to the serializer, and whatever it yields is sent as the group
            // parameter.
            string groupIdListjsonStr = MyJson.SerializeObject(o.groupIdList, "");
            parameterList.Add(new APIHttpParameter(StringTable.LookupStrings.Get(3442), groupIdListjsonStr));


            string windowsjsonStr = null;
            // A null or zero-length array skips serialization, so the windows parameter is absent
            // from the request rather than sent as an empty JSON array.
            if (o.windows != null && o.windows.Length != 0)
            {
                windowsjsonStr = MyJson.SerializeObject(o.windows, "");
            }
            // This second check also drops the parameter if the serializer returns null or an
            // empty string for a non-empty array. The same two-step pattern repeats for every
            // banner format below.
            if (!string.IsNullOrEmpty(windowsjsonStr))
            {
                parameterList.Add(new APIHttpParameter(StringTable.LookupStrings.Get(3468), windowsjsonStr));
            }


            string guidesjsonStr = null;
            if (o.guides != null && o.guides.Length != 0)
            {
                guidesjsonStr = MyJson.SerializeObject(o.guides, "");
            }
            if (!string.IsNullOrEmpty(guidesjsonStr))
            {
                parameterList.Add(new APIHttpParameter(StringTable.LookupStrings.Get(3504), guidesjsonStr));
            }

            string linksjsonStr = null;
            if (o.links != null && o.links.Length != 0)
            {
                linksjsonStr = MyJson.SerializeObject(o.links, "");
            }
            if (!string.IsNullOrEmpty(linksjsonStr))
            {
                parameterList.Add(new APIHttpParameter(StringTable.LookupStrings.Get(3538), linksjsonStr));
            }

            string listsjsonStr = null;
            if (o.lists != null && o.lists.Length != 0)
            {
                listsjsonStr = MyJson.SerializeObject(o.lists, "");
            }
            if (!string.IsNullOrEmpty(listsjsonStr))
            {
                parameterList.Add(new APIHttpParameter(StringTable.LookupStrings.Get(3570), listsjsonStr));
            }

            string sublinksjsonStr = null;
            if (o.sublinks != null && o.sublinks.Length != 0)
            {
                sublinksjsonStr = MyJson.SerializeObject(o.sublinks, "");
            }
            if (!string.IsNullOrEmpty(sublinksjsonStr))
            {
                parameterList.Add(new APIHttpParameter(StringTable.LookupStrings.Get(3602), sublinksjsonStr));
            }

            string shortGuidesjsonStr = null;
            if (o.shortGuides != null && o.shortGuides.Length != 0)
            {
                shortGuidesjsonStr = MyJson.SerializeObject(o.shortGuides, "");
            }
            if (!string.IsNullOrEmpty(shortGuidesjsonStr))
            {
                parameterList.Add(new APIHttpParameter(StringTable.LookupStrings.Get(3640), shortGuidesjsonStr));
            }
            return parameterList;
        }

        /// <summary>
        /// The update call sends exactly one parameter: the whole fengwu array as JSON. Each
        /// element's data field is typed as object, so its shape is decided entirely by what the
        /// caller puts there.
        /// </summary>
        private List<APIHttpParameter> GetUpdateParameters(fengwuUpdateRequest o)
        {
            List<APIHttpParameter> parameterList = new List<APIHttpParameter>();
            // No null or empty check is made here, unlike the banner arrays in add. A null or
            // empty fengwu array is serialized and sent as is.
            string fengwujsonStr = MyJson.SerializeObject(o.fengwu, "");
            parameterList.Add(new APIHttpParameter(StringTable.LookupStrings.Get(1600), fengwujsonStr));
            return parameterList;
        }

        /// <summary>
        /// The bulk status change sends the ID list as JSON plus the status as a plain string. Both
        /// parameters are always present, even when the list is empty or the status is null.
        /// </summary>
        private List<APIHttpParameter> GetUpdateStatusParameters(fengwuUpdateStatusByIdListRequest o)
        {
            List<APIHttpParameter> parameterList = new List<APIHttpParameter>();
            // The ID list goes under the same key used by getInfoByIdList, so both calls encode
            // IDs the same way. For example, {1,2} becomes a JSON array of two numbers.
            parameterList.Add(new APIHttpParameter(StringTable.LookupStrings.Get(1584), MyJson.SerializeObject(o.idList, "")));
            // Status is passed as the raw string with no validation. The request documents ACTIVE,
            // PAUSE and DELETED as the values it is meant to carry.
            parameterList.Add(new APIHttpParameter(StringTable.LookupStrings.Get(3086), o.status));
            return parameterList;
        }

        /// <summary>
        /// Reading by ID sends only the serialized ID list. An empty or null array is not rejected
        /// locally.
        /// </summary>
        private List<APIHttpParameter> GetIdListParameters(fengwuGetInfoByIdListRequest o)
        {
            List<APIHttpParameter> parameterList = new List<APIHttpParameter>();
            parameterList.Add(new APIHttpParameter(StringTable.LookupStrings.Get(1584), MyJson.SerializeObject(o.idList, "")));
            return parameterList;
        }

        /// <summary>
        /// Builds the filter for the condition query. ID filters are added only when non-zero and
        /// string filters only when non-empty, while the auto-paused flag is always appended and
        /// paging is appended last when non-zero. The optStatus property is not read here.
        /// </summary>
        private List<APIHttpParameter> GetConditionParameters(fengwuGetInfoByConditionRequest o)
        {
            List<APIHttpParameter> parameterList = new List<APIHttpParameter>();

            // A zero campaign ID means "no campaign filter", so the parameter is left out entirely
            // rather than sent as 0. Because of this, a real campaign with ID 0 could never be
            // filtered on.
            if (o.campaignId != 0)
            {
                parameterList.Add(new APIHttpParameter(StringTable.LookupStrings.Get(3686), o.campaignId));
            }

            // The group filter follows the same rule as the campaign filter: zero omits the
            // parameter, and any other value, including a negative one, is sent as is.
            if (o.groupId != 0)
            {
                parameterList.Add(new APIHttpParameter(StringTable.LookupStrings.Get(3320), o.groupId));
            }

            // Null and empty adType are treated alike and drop the filter. Whitespace is not
            // trimmed, so " " is still sent as a type value.
            if (!string.IsNullOrEmpty(o.adType))
            {
                parameterList.Add(new APIHttpParameter(StringTable.LookupStrings.Get(3710), o.adType));
            }

            // The status filter shares its key with the status field of updateStatusByIdList, but
            // here it is optional. An empty string means "any status".
            if (!string.IsNullOrEmpty(o.status))
            {
                parameterList.Add(new APIHttpParameter(StringTable.LookupStrings.Get(3086), o.status));
            }

            // includingAuto is always sent, with no zero check, since 0 is a meaningful value for
            // it; it starts at 1, the documented default. page and pageSize are sent only when
            // non-zero, so the server defaults apply when they are left unset.
            parameterList.Add(new APIHttpParameter(StringTable.LookupStrings.Get(3726), o.includingAuto));
            // page and pageSize together select a slice of the results. For example, page 2 with
            // pageSize 500 asks for records 501 to 1000, while fengwuCount in the response reports
            // the total across all pages.
            if (o.page != 0)
            {
                parameterList.Add(new APIHttpParameter(StringTable.LookupStrings.Get(3756), o.page));
            }
            if (o.pageSize != 0)
            {
                parameterList.Add(new APIHttpParameter(StringTable.LookupStrings.Get(3768), o.pageSize));
            }
            return parameterList;
        }

        #region 创意属性定义


        /// <summary>
        /// 通栏类型Windows
        /// </summary>
        public class WindowsInfo
        {
            /// <summary>
            /// 标题
            /// </summary>
            public string title { get; set; }

            /// <summary>
            /// 副标题
            /// </summary>
            public string description { get; set; }

            /// <summary>
            /// 目标Url
            /// </summary>
            public string url { get; set; }

            /// <summary>
            /// 图片
            /// </summary>
            public string image { get; set; }
        }
        /// <summary>
        /// 通栏类型Guide
        /// </summary>
        public class GuidesInfo
        {
            /// <summary>标题</summary>
            public string title { get; set; }
            /// <summary>Sublink信息列表</summary>
            public LinksInfo[] links { get; set; }
        }
        /// <summary>
        /// 通栏类型Link
        /// </summary>
        public class LinksInfo
        {
            /// <summary>描述</summary>
            public string Title { get; set; }
            /// <summary>文本</summary>
            public string text { get; set; }
            /// <summary>地址</summary>
            public string url { get; set; }
        }
        /// <summary>
        /// 通栏类型List
        /// </summary>
        public class ListsInfo
        {
            /// <summary>标题</summary>
            public string title { get; set; }
            /// <summary>描述</summary>
            public string description { get; set; }
            /// <summary>点击按钮文本</summary>
            public string text { get; set; }
            /// <summary>点击按钮标题</summary>
            public string clicktitle { get; set; }
            /// <summary>URL</summary>
            public string url { get; set; }
        }
        /// <summary>
        /// 通栏类型Sublinks
        /// </summary>
        public class SublinksInfo
        {
            /// <summary>Text文本</summary>
            public string text { get; set; }
            /// <summary>链接地址</summary>
            public string url { get; set; }
        }
        /// <summary>
        /// 通栏类型ShortGuide
        /// </summary>
        public class ShortGuidesInfo
        {
            /// <summary>标题</summary>
            public string title { get; set; }
            /// <summary>链接信息</summary>
            public LinksInfo[] links { get; set; }
        }
        #endregion

        #region 创意 - 新建
        /// <summary>
        /// 创意新增请求省略
        /// </summary>
        [Serializable]
        public class fengwuAddRequest
        {
            /// <summary>
            /// 推广组ID列表
            /// </summary>
            public long[] groupIdList { get; set; }

            /// <summary>
            /// 通栏信息列表WindowsInfo
            /// </summary>
            public WindowsInfo[] windows { get; set; }

            /// <summary>
            /// 通栏信息列表GuidesInfo
            /// </summary>
            public GuidesInfo[] guides { get; set; }

            /// <summary>
            /// 通栏信息列表LinksInfo
            /// </summary>
            public LinksInfo[] links { get; set; }

            /// <summary>
            /// 通栏信息列表ListsInfo
            /// </summary>
            public ListsInfo[] lists { get; set; }

            /// <summary>
            /// 通栏信息列表SublinksInfo
            /// </summary>
            public SublinksInfo[] sublinks { get; set; }

            /// <summary>
            /// 通栏信息列表ShortGuidesInfo
            /// </summary>
            public ShortGuidesInfo[] shortGuides { get; set; }

            /// <summary>
            /// 推广组状态
            /// </summary>
            public string status { get; set; }
        }
        /// <summary>
        /// 创意新建返回新创意信息
        /// </summary>
        public class fengwuAddResponseInfo
        {
            /// <summary>
            /// 新建成功的ID
            /// </summary>
            public long id;
            /// <summary>
            /// 新建成功的类型
            /// </summary>
            public string type;
            /// <summary>
            /// 关联推广组ID
            /// </summary>
            public long groupId;
            /// <summary>
            /// 适用设备
            /// </summary>
            public string device;
        }

        /// <summary>
        /// 创意新建返回实体省略
        /// </summary>
        public class fengwuAddResponse
        {
            /// <summary>
            /// 返回成功新建信息
            /// </summary>
            public List<fengwuAddResponseInfo> success { get; set; }

            /// <summary>
            /// 返回失败信息
            /// </summary>
            public List<FailureItem> failures { get; set; }
        }
        #endregion

        #region 创意 - 修改
        /// <summary>
        /// 省略
        /// </summary>
        public class fengwuUpdateInfo
        {
            /// <summary>
            /// 创意ID
            /// </summary>
            public long id { get; set; }

            /// <summary>
            /// 更新的创意数据
            /// </summary>
            public object data { get; set; }
        }
        /// <summary>
        /// 创意更新请求省略
        /// </summary>
        [Serializable]
        public class fengwuUpdateRequest
        {
            /// <summary>
            /// 需要更新的创意信息（fengwuUpdateInfo）分类
            /// </summary>
            public fengwuUpdateInfo[] fengwu { get; set; }
        }

        /// <summary>
        /// 修改返回结果信息
        /// </summary>
        public class fengwuUpdateResponse
        {
            /// <summary>
            /// 返回成功信息
            /// </summary>
            public List<fengwuUpdateResultInfo> success { get; set; }

            /// <summary>
            /// 返回失败信息
            /// </summary>
            public List<FailureItem> failures { get; set; }
        }
        #endregion

        #region 创意 - 修改状态

        /// <summary>
        /// 创意批量修改状态请求省略
        /// </summary>
        [Serializable]
        public class fengwuUpdateStatusByIdListRequest
        {
            /// <summary>
            /// 需要修改状态的创意ID列表
            /// </summary>
            public long[] idList { get; set; }
            /// <summary>
            /// 具体状态ACTIVE 激活 / PAUSE 暂停 / DELETED 删除
            /// </summary>
            public string status { get; set; }
        }

        /// <summary>
        /// 创意批量修改状态返回结果省略
        /// </summary>
        public class fengwuUpdateStatusByIdListResponse
        {
            /// <summary>
            /// 修改成功的创意ID列表（IDLIST）
            /// </summary>
            public List<long> affectedIdList { get; set; }
            /// <summary>
            /// 返回受影响记录数
            /// </summary>
            public int affectedRecords { get; set; }
        }
        #endregion

        #region 创意 - 通过ID获取创意详细信息

        /// <summary>
        /// 创意通过ID获取创意详细信息请求省略
        /// </summary>
        [Serializable]
        public class fengwuGetInfoByIdListRequest
        {
            /// <summary>
            /// 需要获取创意的ID列表
            /// </summary>
            public long[] idList { get; set; }
        }
        /// <summary>
        /// QhadStdnFengwuInfo创意信息
        /// </summary>
        public class fengwuInfo
        {
            ///<summary>
            ///创意ID
            ///</summary>
            public long id { get; set; }
            ///<summary>
            ///推广计划ID
            ///</summary>
            public long campaignId { get; set; }
            ///<summary>
            ///推广组ID
            ///</summary>
            public long groupId { get; set; }
            ///<summary>
            ///类型
            ///</summary>
            public string type { get; set; }
            ///<summary>
            ///广告类型，T-搜索推广，X-需求平台推广，Y-悠推推广，Z-爱奇艺视频前贴片推广，B-app推广，D-视频banner推广，MPU - 超大尺寸，INFO-信息流，TW-腾王，GJ - 告警角标，COUPLET - 对联，APPDETAIL - 应用详情页
            ///</summary>
            public string adType { get; set; }
            ///<summary>
            ///创作优化类型，NORMAL-正常，OPTIMIZE-优化创意字段，TEMPLATE-模板创意
            ///</summary>
            public string optStatus { get; set; }
            ///<summary>
            ///创意状态，ACTIVE-激活，PAUSE-暂停，DELETED-删除
            ///</summary>
            public string status { get; set; }
            ///<summary>
            ///审批状态，UNDER_REVIEW-审核中，APPROVE - 通过，REJECT - 拒绝 ，PRESCREEN - 预审
            ///</summary>
            public string cause { get; set; }
            ///<summary>
            ///添加时间，yyyy-MM-dd HH:mm:ss
            ///</summary>
            public string addTime { get; set; }
            ///<summary>
            ///更新时间，yyyy-MM-dd HH:mm:ss
            ///</summary>
            public string updateTime { get; set; }
        }
        /// <summary>
        /// 创意通过ID获取创意详细信息返回省略
        /// </summary>
        public class fengwuGetInfoByConditionResponse
        {
            /// <summary>
            ///符合条件的创意数量
            ///</summary>
            public int fengwuCount { get; set; }

            /// <summary>
            ///符合条件的创意列表
            ///</summary>
            public List<fengwuInfo> fengwuList { get; set; }

        }

        /// <summary>
        /// 创意通过ID获取创意详细信息集合省略
        /// </summary>
        public class fengwuGetInfoByIdListResponse
        {
            /// <summary>
            ///符合条件的创意列表
            ///</summary>
            public List<fengwuInfo> fengwuList { get; set; }

        }
        #endregion

        /// <summary>
        /// 创意更新码段信息省略
        /// </summary>
        public class fengwuUpdateResultInfo
        {
            /// <summary>
            /// This is the only field returned for each successfully updated creative. Failures
            /// come back separately in the failures list of the response.
            /// </summary>
            public long id { get; set; }
        }

        #region 创意查询的结果信息
        /// <summary>
        /// 创建详细信息请求省略
        /// </summary>
        [Serializable]
        public class fengwuGetInfoByConditionRequest
        {
            /// <summary>
            ///推广计划ID
            ///</summary>
            public long campaignId { get; set; }

            /// <summary>
            ///推广组ID
            ///</summary>
            public long groupId { get; set; }

            /// <summary>
            ///创意类型，T - 搜索推广，X - 需求平台推广，Y - 悠推推广，Z - 爱奇艺视频前贴片推广，B - app推广， D - 视频banner推广，MPU - 超大尺寸，INFO - 信息流，TW - 腾王，GJ - 告警角标，COUPLET - 对联，APPDETAIL - 应用详情页
            ///</summary>
            public string adType { get; set; }

            /// <summary>
            ///创作优化类型，NORMAL - 正常，OPTIMIZE - 优化创意字段，TEMPLATE - 模板创意
            ///</summary>
            public string optStatus { get; set; }

            /// <summary>
            ///创意状态，ACTIVE - 激活，PAUSE - 暂停，DELETED - 删除
            ///</summary>
            public string status { get; set; }

            /// <summary>
            ///是否返回成本触发自动暂停的创意。0 - 不返回，1 - 返回，默认为：1
            ///</summary>
            public int includingAuto { get; set; } = 1;

            /// <summary>
            ///第几页，默认为：1
            ///</summary>
            public int page { get; set; }

            /// <summary>
            ///每页记录数，固定为：500
            ///</summary>
            public int pageSize { get; set; }
        }
        #endregion
    }


}
