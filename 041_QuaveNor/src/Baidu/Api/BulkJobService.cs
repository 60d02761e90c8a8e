/*
 * Wraps a set of bulk-download and change-query calls over HTTP. Each public method puts the
 * caller's AuthHeader and a request object into a PostData wrapper, builds the endpoint URL by
 * passing a resource-string name to BuildUrl, and sends the wrapper's Data() through
 * HttpPoster.PostWithRetry, returning the typed Result. The nested classes are the request and
 * reply shapes those calls send and read back. A download is keyed by a file id: getAllObjects or
 * getAllChangedObjects returns a fileId, and getFileStatus, getFilePath and cancelDownload each
 * take that id as their only argument besides the header. No state is kept between calls, since
 * every method builds its own request from its arguments.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace QuaveNor.Baidu.Api
{
    /// <summary>
    /// Declares no fields of its own, so each call depends only on its arguments and on BuildUrl
    /// from serviceBaisc; every method gives PostWithRetry the same final argument, 3.
    /// </summary>
    public class BulkJobService : serviceBaisc
    {
        /// <summary>
        /// 下载指定推广计划的基础数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<getAllObjectsResponse> getAllObjects(AuthHeader header, params long[] campaignIds)
        {
            // This overload builds PostData from the header alone and then writes into o.body in
            // place, instead of taking a request object from the caller.
            PostData<getAllObjectsRequest> o = new PostData<getAllObjectsRequest>(header);
            // Because the parameter is params, a call that lists no ids sends an empty array,
            // while an explicit null is passed on as null; the array reference is stored as is,
            // not copied.
            o.body.campaignIds = campaignIds;
            // Replaces the keyword field list with three entries, the literal "all" followed by
            // two resource strings. This differs from the single "all" entry that the
            // getAllObjectsRequest constructor sets, so the two overloads can ask for different
            // keyword fields.
            o.body.keywordFields = new string[] { "all", ErrorMessages.Resources.mFfaQLI0EL(14480), ErrorMessages.Resources.mFfaQLI0EL(14512) };
            // The endpoint name comes from the same resource key, 14538, as the other
            // getAllObjects overload, so both overloads post to one endpoint; the empty second
            // BuildUrl argument is the same in every method here.
            return Transport.HttpPoster.PostWithRetry<getAllObjectsResponse>(BuildUrl(ErrorMessages.Resources.mFfaQLI0EL(14538), ""), o.Data(), 3);
        }

        /// <summary>
        /// 账户下的基础数据下载
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<getAllObjectsResponse> getAllObjects(AuthHeader header, getAllObjectsRequest postData)
        {
            // Sends the caller's request as built, so a plain new getAllObjectsRequest() keeps
            // every constructor default, including the single "all" keyword entry and a null
            // campaignIds.
            PostData<getAllObjectsRequest> o = new PostData<getAllObjectsRequest>(header, postData);
            // The reply is only a fileId, to be handed to getFileStatus and getFilePath; its
            // getAllObjecRes property builds a new one-item list on every read, and that list
            // holds a null entry when fileId is null.
            return Transport.HttpPoster.PostWithRetry<getAllObjectsResponse>(BuildUrl(ErrorMessages.Resources.mFfaQLI0EL(14538), ""), o.Data(), 3);
        }

        /// <summary>
        /// 账户下的变化数据下载
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<getAllChangedObjectsResponse> getAllChangedObjects(AuthHeader header, getAllChangedObjectsRequest postData)
        {
            // The caller must set startTime, because it is a non-nullable DateTime and stays
            // DateTime.MinValue if left unset; the constructor fills the field lists, format and
            // mobileExtend.
            PostData<getAllChangedObjectsRequest> o = new PostData<getAllChangedObjectsRequest>(header, postData);
            // The reply has the same single fileId shape as getAllObjects, so the same file-status
            // and file-path calls follow it.
            return Transport.HttpPoster.PostWithRetry<getAllChangedObjectsResponse>(BuildUrl(ErrorMessages.Resources.mFfaQLI0EL(14568), ""), o.Data(), 3);
        }

        /// <summary>
        /// 获取文件是否已经生成
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<getFileStatusResponse> getFileStatus(AuthHeader header, string fileId)
        {
            // Wraps the bare fileId in the internal getFileStateRequest, so outside callers never
            // build that class; a null or empty id is sent without any check here.
            PostData<getFileStateRequest> o = new PostData<getFileStateRequest>(header, new getFileStateRequest() { fileId = fileId });
            // Makes one request per call. A caller that waits for the file repeats this call with
            // the same fileId and reads isGenerated, or its status alias, each time.
            return Transport.HttpPoster.PostWithRetry<getFileStatusResponse>(BuildUrl(ErrorMessages.Resources.mFfaQLI0EL(14612), ""), o.Data(), 3);
        }

        /// <summary>
        /// 获取结果文件的下载地址
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<FilePathType> getFilePath(AuthHeader header, string fileId)
        {
            // Built the same way as getFileStatus, from just the fileId, using the internal
            // getFilePathRequest.
            PostData<getFilePathRequest> o = new PostData<getFilePathRequest>(header, new getFilePathRequest() { fileId = fileId });
            // The reply is read directly as FilePathType rather than through getFilePathResponse,
            // so the per-object paths and Md5 values are the Result's top-level value.
            return Transport.HttpPoster.PostWithRetry<FilePathType>(BuildUrl(ErrorMessages.Resources.mFfaQLI0EL(14642), ""), o.Data(), 3);
        }

        /// <summary>
        /// 取消下载文件
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<cancelDownloadResponse> cancelDownload(AuthHeader header, string fileId)
        {
            // Same pattern again, with the internal cancelDownloadRequest; the id is the one the
            // download calls returned.
            PostData<cancelDownloadRequest> o = new PostData<cancelDownloadRequest>(header, new cancelDownloadRequest() { fileId = fileId });
            // Its reply carries only the int isCanceled.
            return Transport.HttpPoster.PostWithRetry<cancelDownloadResponse>(BuildUrl(ErrorMessages.Resources.mFfaQLI0EL(14668), ""), o.Data(), 3);
        }

        /// <summary>
        /// 批量账户变化接口
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<getChangedIdResponse> getChangedId(AuthHeader header, getChangedIdRequest postData)
        {
            // getChangedIdRequest holds a startTime and nullable level flags, so in this request
            // the set of changes is selected by startTime plus whichever flags the caller sets.
            PostData<getChangedIdRequest> o = new PostData<getChangedIdRequest>(header, postData);
            // The reply has one ChangedItemIdType array per object kind and a single endTime for
            // the whole answer.
            return Transport.HttpPoster.PostWithRetry<getChangedIdResponse>(BuildUrl(ErrorMessages.Resources.mFfaQLI0EL(14700), ""), o.Data(), 3);
        }

        /// <summary>
        /// 获取指定对象的变化Id
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<getChangedCampaignIdResponse> getChangedItemId(AuthHeader header, getChangedItemIdRequest postData)
        {
            // Unlike getChangedId, this request names one itemType, a change type and a list of
            // ids, which narrows the query to those objects.
            PostData<getChangedItemIdRequest> o = new PostData<getChangedItemIdRequest>(header, postData);
            // getChangedCampaignIdResponse is the reply type for every itemType this method sends;
            // its one changedItemIds list plus endTime is the whole result.
            return Transport.HttpPoster.PostWithRetry<getChangedCampaignIdResponse>(BuildUrl(ErrorMessages.Resources.mFfaQLI0EL(14728), ""), o.Data(), 3);
        }

        /// <summary>
        /// 获取变化范围
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<getChangedScaleResponse> getChangedScale(AuthHeader header, getChangedScaleRequest postData)
        {
            // The Scale flags in the request are bool?, so any flag the caller does not set stays
            // null rather than false.
            PostData<getChangedScaleRequest> o = new PostData<getChangedScaleRequest>(header, postData);
            // The reply holds plain long arrays, not ChangedItemIdType entries, so this call
            // returns no operator code and no parent ids.
            return Transport.HttpPoster.PostWithRetry<getChangedScaleResponse>(BuildUrl(ErrorMessages.Resources.mFfaQLI0EL(14764), ""), o.Data(), 3);
        }

        #region 请求与响应对象
        /// <summary>
        /// 批量账户变化接口
        /// </summary>
        public class getChangedIdRequest
        {
            /// <summary>
            /// 开始时间
            /// </summary>
            public DateTime startTime { get; set; }
            /// <summary>
            /// 预留标记，不填
            /// </summary>
            public bool? campaignLevel { get; set; }
            /// <summary>
            /// 预留标记，不填
            /// </summary>
            public bool? adgroupLevel { get; set; }
            /// <summary>
            /// 预留标记，不填
            /// </summary>
            public bool? keywordLevel { get; set; }
            /// <summary>
            /// 预留标记，不填
            /// </summary>
            public bool? creativeLevel { get; set; }
            /// <summary>
            /// 预留标记，不填
            /// </summary>
            public bool? sublinkLevel { get; set; }
            /// <summary>
            /// 预留标记，不填
            /// </summary>
            public bool? mobileSublinkLevel { get; set; }
            /// <summary>
            /// 预留标记，不填
            /// </summary>
            public bool? phoneLevel { get; set; }
            /// <summary>
            /// 预留标记，不填
            /// </summary>
            public bool? bridgeLevel { get; set; }
            /// <summary>
            /// 预留标记，不填
            /// </summary>
            public bool? dynamicCreativeLevel { get; set; }
        }

        public class getChangedIdResponse
        {
            /// <summary>
            /// 返回的变化数据推荐抓取时间
            /// </summary>
            public DateTime endTime { get; set; }
            /// <summary>
            /// 变化的推广计划Id列表
            /// </summary>
            public ChangedItemIdType[] changedCampaignIds { get; set; }
            /// <summary>
            /// 变化的推广单元Id列表
            /// </summary>
            public ChangedItemIdType[] changedAdgroupIds { get; set; }
            /// <summary>
            /// 变化的百度关键词(bd,bp)Id列表
            /// </summary>
            public ChangedItemIdType[] changedKeywordIds { get; set; }
            /// <summary>
            /// 变化的图片(展示)创意Id列表
            /// </summary>
            public ChangedItemIdType[] changedCreativeIds { get; set; }
            /// <summary>
            /// 变化的子链Id（无子链账户返回不填）
            /// </summary>
            public ChangedItemIdType[] changedSublinkIds { get; set; }
            /// <summary>
            /// 变化的无线子链Id
            /// </summary>
            public ChangedItemIdType[] changedMobileSublinkIds { get; set; }
            /// <summary>
            /// 变化的推广电话Id，电话推广专用
            /// </summary>
            public ChangedItemIdType[] changedPhoneIds { get; set; }
            /// <summary>
            /// 变化的落地页创意Id列表，落地页推广专用
            /// </summary>
            public ChangedItemIdType[] changedBridgeIds { get; set; }
            /// <summary>
            /// 变化的动态贴片创意Id
            /// </summary>
            public ChangedItemIdType[] changedDynamicCreativeIds { get; set; }
        }

        /// <summary>
        /// 批量账户变化接口
        /// </summary>
        [Serializable]
        public class getChangedItemIdRequest
        {
            /// <summary>
            /// 开始时间
            /// </summary>
            public DateTime startTime { get; set; }
            /// <summary>
            /// 变化的对象类型（推广计划=1,推广单元=2,百度关键词=3,图片创意=4）
            /// </summary>
            public int itemType { get; set; }
            /// <summary>
            /// 请求类型（新增（修改）=0,暂停（启用）=1,删除=2）
            /// </summary>
            public int type { get; set; }
            /// <summary>
            /// 变化对象的Id
            /// </summary>
            public long[] ids { get; set; }
            /// <summary>
            /// 预留标记，不填
            /// </summary>
            public bool? campaignLevel { get; set; }
            /// <summary>
            /// 预留标记，不填
            /// </summary>
            public bool? adgroupLevel { get; set; }
            /// <summary>
            /// 预留标记，不填
            /// </summary>
            public bool? keywordLevel { get; set; }
            /// <summary>
            /// 预留标记，不填
            /// </summary>
            public bool? creativeLevel { get; set; }
            /// <summary>
            /// 预留标记，不填
            /// </summary>
            public bool? sublinkLevel { get; set; }
            /// <summary>
            /// 预留标记，不填
            /// </summary>
            public bool? mobileSublinkLevel { get; set; }
            /// <summary>
            /// 预留标记，不填
            /// </summary>
            public bool? phoneLevel { get; set; }
            /// <summary>
            /// 预留标记，不填
            /// </summary>
            public bool? bridgeLevel { get; set; }
            /// <summary>
            /// 预留标记，不填
            /// </summary>
            public bool? dynamicCreativeLevel { get; set; }
        }

        /// <summary>
        /// Reply of getChangedItemId. Unlike getChangedIdResponse, it keeps all changed entries in
        /// one List instead of one array per kind.
        /// </summary>
        [Serializable]
        public class getChangedCampaignIdResponse
        {
            /// <summary>
            /// 返回的变化数据推荐抓取时间
            /// </summary>
            public DateTime endTime { get; set; }
            /// <summary>
            /// 变化Id列表
            /// </summary>
            public List<ChangedItemIdType> changedItemIds{ get; set; }
        }

        /// <summary>
        /// Request of getChangedScale: startTime and campaignIds narrow the query, and each
        /// nullable flag chooses one of the id lists.
        /// </summary>
        [Serializable]
        public class getChangedScaleRequest
        {
            /// <summary>
            /// 开始时间
            /// </summary>
            public DateTime startTime { get; set; }
            /// <summary>
            /// 账户ID
            /// </summary>
            public long[] campaignIds { get; set; }
            /// <summary>
            /// 是否返回变化的推广计划Id列表
            /// </summary>
            public bool? changedCampaignScale { get; set; }
            /// <summary>
            /// 是否是变化的推广单元Id列表
            /// </summary>
            public bool? changedAdgroupScale { get; set; }
            /// <summary>
            /// 是否是变化的百度关键词(bd,bp)Id列表
            /// </summary>
            public bool? changedKeywordScale { get; set; }
            /// <summary>
            /// 是否是变化的图片(展示)创意Id列表
            /// </summary>
            public bool? changedCreativeScale { get; set; }
            /// <summary>
            /// 是否是变化的子链Id
            /// </summary>
            public bool? changedSublinkScale { get; set; }
            /// <summary>
            /// 是否是变化的无线子链Id（M站推广用）
            /// </summary>
            public bool? changedMoblieSublinkScale { get; set; }
            /// <summary>
            /// 是否是变化的推广电话Id
            /// </summary>
            public bool? changedPhoneScale { get; set; }
            /// <summary>
            /// 是否是变化的落地页创意（Bridge）Id列表
            /// </summary>
            public bool? changedBridgeScale { get; set; }
            /// <summary>
            /// 是否是变化的动态贴片创意ID列表
            /// </summary>
            public bool? changedDynamicCreativeScale { get; set; }
        }

        /// <summary>
        /// Reply of getChangedScale: one bare long id array per object kind, without the operator
        /// and parent ids that ChangedItemIdType entries carry.
        /// </summary>
        [Serializable]
        public class getChangedScaleResponse
        {
            /// <summary>
            /// 变化的推广计划Id列表
            /// </summary>
            public long[] changedCampaignScale { get; set; }
            /// <summary>
            /// 变化的推广单元Id列表
            /// </summary>
            public long[] changedAdgroupScale { get; set; }
            /// <summary>
            /// 变化的百度关键词(bd,bp)Id列表
            /// </summary>
            public long[] changedKeywordScale { get; set; }
            /// <summary>
            /// 变化的图片(展示)创意Id列表
            /// </summary>
            public long[] changedCreativeScale { get; set; }
            /// <summary>
            /// 变化的子链Id
            /// </summary>
            public long[] changedSublinkScale { get; set; }
            /// <summary>
            /// 变化的无线子链Id（M站推广用）
            /// </summary>
            public long[] changedMobileSublinkScale { get; set; }
            /// <summary>
            /// 变化的推广电话Id，电话推广专用
            /// </summary>
            public long[] changedPhoneScale { get; set; }
            /// <summary>
            /// 变化的落地页创意（Bridge）Id列表
            /// </summary>
            public long[] changedBridgeScale { get; set; }
            /// <summary>
            /// 变化的动态贴片创意ID列表
            /// </summary>
            public long[] changedDynamicCreativeScale { get; set; }
        }
        #endregion

        #region 请求与响应对象
        /// <summary>
        /// 账户下的基础数据下载
        /// </summary>
        [Serializable]
        public class getAllObjectsRequest
        {
            /// <summary>
            /// Backing fields for the properties below. The constructor fills all of them, so a new
            /// request asks for every field of every object kind without further setup.
            /// </summary>
            private int _format;
            private string[] _accountFields;
            private string[] _campaignFields;
            private string[] _adgroupFields;
            private string[] _keywordFields;
            private string[] _creativeFields;
            private string[] _sublinkFields;
            private string[] _mobileSublinkFields;
            private string[] _phoneFields;
            private string[] _bridgeFields;
            private string[] _dynamicCreativeFields;
            /// <summary>
            /// The ecall list is filled with "all" like the others, so ecall settings are requested
            /// by default too.
            /// </summary>
            private string[] _ecallFields;
            /// <summary>
            /// An int, not a bool, so the value goes out as the 1 or 0 that the mobileExtend
            /// property describes.
            /// </summary>
            private int _mobileExtend;

            /// <summary>
            /// Sets every field list to the single entry "all" and both format and mobileExtend to
            /// 1, so a request used unchanged asks for all fields with id mapping and mobile Urls.
            /// campaignIds and includeTemp are auto-properties that get no value here, so they
            /// start as null and false.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public getAllObjectsRequest()
            {
                // Convert.ToInt32(1) just yields the int 1.
                _format = Convert.ToInt32(1);
                // Each list gets its own new array, so changing the entries of one list leaves the
                // other lists and other request instances untouched.
                _accountFields = new string[1] { "all" };
                _campaignFields = new string[1] { "all" };
                _adgroupFields = new string[1] { "all" };
                _keywordFields = new string[1] { "all" };
                _creativeFields = new string[1] { "all" };
                _sublinkFields = new string[1] { "all" };
                _mobileSublinkFields = new string[1] { "all" };
                _phoneFields = new string[1] { "all" };
                _bridgeFields = new string[1] { "all" };
                _dynamicCreativeFields = new string[1] { "all" };
                _ecallFields = new string[1] { "all" };
                _mobileExtend = Convert.ToInt32(1);
            }
            /// <summary>
            /// 用户Id列表
            /// </summary>
            public long[] campaignIds { get; set; }
            /// <summary>
            /// 是否拉取临时数据，1=拉，0=不拉
            /// </summary>
            public bool includeTemp { get; set; }
            /// <summary>
            /// 数据映射格式: 0:名称映射 1:id映射
            /// </summary>
            public int format
            {
                get { return _format; }
                // The setter takes any int. Only 0 and 1 are described, and nothing here checks
                // the value.
                set { _format = value; }
            }
            
            /// <summary>
            /// 账户字段
            /// </summary>
            public string[] accountFields
            {
                get { return _accountFields; }
                // Setting null stores null instead of restoring the "all" default; the same holds
                // for every list setter in this class.
                set { _accountFields = value; }
            }
            /// <summary>
            /// 推广计划字段
            /// </summary>
            public string[] campaignFields
            {
                get { return _campaignFields; }
                set { _campaignFields = value; }
            }
            /// <summary>
            /// 推广单元字段
            /// </summary>
            public string[] adgroupFields
            {
                get { return _adgroupFields; }
                set { _adgroupFields = value; }
            }
            /// <summary>
            /// 关键词字段
            /// </summary>
            public string[] keywordFields
            {
                get { return _keywordFields; }
                // The ids-only getAllObjects overload writes this setter with its three-entry
                // list.
                set { _keywordFields = value; }
            }
            /// <summary>
            /// 创意字段
            /// </summary>
            public string[] creativeFields
            {
                get { return _creativeFields; }
                set { _creativeFields = value; }
            }
            /// <summary>
            /// 子连接字段
            /// </summary>
            public string[] sublinkFields
            {
                get { return _sublinkFields; }
                set { _sublinkFields = value; }
            }
            /// <summary>
            /// 移动版子链字段
            /// </summary>
            public string[] mobileSublinkFields
            {
                get { return _mobileSublinkFields; }
                set { _mobileSublinkFields = value; }
            }
            /// <summary>
            /// 电话字段
            /// </summary>
            public string[] phoneFields
            {
                get { return _phoneFields; }
                set { _phoneFields = value; }
            }
            /// <summary>
            /// 落地页创意字段
            /// </summary>
            public string[] bridgeFields
            {
                get { return _bridgeFields; }
                set { _bridgeFields = value; }
            }
            /// <summary>
            /// 动态贴片创意字段
            /// </summary>
            public string[] dynamicCreativeFields
            {
                get { return _dynamicCreativeFields; }
                set { _dynamicCreativeFields = value; }
            }
            /// <summary>
            /// ecall推广设置字段
            /// </summary>
            public string[] ecallFields
            {
                get { return _ecallFields; }
                set { _ecallFields = value; }
            }
            /// <summary>
            /// 是否返回移动版Url（1=需要，0=不需要）
            /// </summary>
            public int mobileExtend
            {
                get { return _mobileExtend; }
                // Like format, this setter takes any int without checking it.
                set { _mobileExtend = value; }
            }
        }

        /// <summary>
        /// 账户下的基础数据下载
        /// </summary>
        [Serializable]
        public class getAllObjectsResponse
        {
            /// <summary>
            /// 文件Id
            /// </summary>
            public string fileId { get; set; }

            /// <summary>The answer's file ids in the form 008 Download.AllObjects counts them: the one fileId.</summary>
            internal List<string> getAllObjecRes => new List<string> { fileId };
        }

        /// <summary>
        /// 账户下的变化数据下载
        /// </summary>
        [Serializable]
        public class getAllChangedObjectsRequest
        {
            /// <summary>
            /// Same backing-field layout as getAllObjectsRequest but without an account field list,
            /// so change downloads send no account fields.
            /// </summary>
            private int _format;
            private string[] _campaignFields;
            private string[] _adgroupFields;
            private string[] _keywordFields;
            private string[] _creativeFields;
            private string[] _sublinkFields;
            private string[] _mobileSublinkFields;
            private string[] _phoneFields;
            private string[] _bridgeFields;
            private string[] _dynamicCreativeFields;
            private string[] _ecallFields;
            private int _mobileExtend;

            /// <summary>
            /// Gives the same defaults as getAllObjectsRequest: every list is "all", and format and
            /// mobileExtend are both 1. startTime is not set here, so it stays DateTime.MinValue
            /// until the caller assigns it.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public getAllChangedObjectsRequest()
            {
                // Convert.ToInt32(1) is the int 1, which selects id mapping under the format
                // property's description.
                _format = Convert.ToInt32(1);
                // Each list gets its own new array, so editing one request's entries does not
                // affect another request.
                _campaignFields = new string[1] { "all" };
                _adgroupFields = new string[1] { "all" };
                _keywordFields = new string[1] { "all" };
                _creativeFields = new string[1] { "all" };
                _sublinkFields = new string[1] { "all" };
                _mobileSublinkFields = new string[1] { "all" };
                _phoneFields = new string[1] { "all" };
                _bridgeFields = new string[1] { "all" };
                _dynamicCreativeFields = new string[1] { "all" };
                _ecallFields = new string[1] { "all" };
                _mobileExtend = Convert.ToInt32(1);
            }
            /// <summary>
            /// 开始时间
            /// </summary>
            public DateTime startTime { get; set; }
            /// <summary>
            /// 用户Id
            /// </summary>
            public long[] campaignIds { get; set; }
            /// <summary>
            /// 是否拉取临时数据，1=拉，0=不拉
            /// </summary>
            public bool includeTemp { get; set; }
            /// <summary>
            /// 数据映射格式，【0】=名称映射，【1】=id映射
            /// </summary>
            public int format
            {
                get { return _format; }
                // The setter takes any int with no range check.
                set { _format = value; }
            }
            /// <summary>
            /// 推广计划字段
            /// </summary>
            public string[] campaignFields
            {
                get { return _campaignFields; }
                set { _campaignFields = value; }
            }
            /// <summary>
            /// 推广单元字段
            /// </summary>
            public string[] adgroupFields
            {
                get { return _adgroupFields; }
                set { _adgroupFields = value; }
            }
            /// <summary>
            /// 关键词字段
            /// </summary>
            public string[] keywordFields
            {
                get { return _keywordFields; }
                set { _keywordFields = value; }
            }
            /// <summary>
            /// 创意字段
            /// </summary>
            public string[] creativeFields
            {
                get { return _creativeFields; }
                set { _creativeFields = value; }
            }
            /// <summary>
            /// 子连接字段
            /// </summary>
            public string[] sublinkFields
            {
                get { return _sublinkFields; }
                set { _sublinkFields = value; }
            }
            /// <summary>
            /// 移动版子链字段
            /// </summary>
            public string[] mobileSublinkFields
            {
                get { return _mobileSublinkFields; }
                set { _mobileSublinkFields = value; }
            }
            /// <summary>
            /// 电话字段
            /// </summary>
            public string[] phoneFields
            {
                get { return _phoneFields; }
                set { _phoneFields = value; }
            }
            /// <summary>
            /// 落地页创意字段
            /// </summary>
            public string[] bridgeFields
            {
                get { return _bridgeFields; }
                set { _bridgeFields = value; }
            }
            /// <summary>
            /// 动态贴片创意字段
            /// </summary>
            public string[] dynamicCreativeFields
            {
                get { return _dynamicCreativeFields; }
                set { _dynamicCreativeFields = value; }
            }
            /// <summary>
            /// ecall推广设置字段
            /// </summary>
            public string[] ecallFields
            {
                get { return _ecallFields; }
                // The ecall list is sent for change downloads as well, defaulting to "all".
                set { _ecallFields = value; }
            }
            /// <summary>
            /// 是否返回移动版Url（1=需要，0=不需要）
            /// </summary>
            public int mobileExtend
            {
                get { return _mobileExtend; }
                set { _mobileExtend = value; }
            }
        }

        /// <summary>
        /// 账户下的变化数据下载
        /// </summary>
        [Serializable]
        public class getAllChangedObjectsResponse
        {
            /// <summary>
            /// 文件Id
            /// </summary>
            public string fileId { get; set; }
        }

        /// <summary>
        /// 获取文件是否已经生成
        /// </summary>
        [Serializable]
        internal class getFileStateRequest
        {
            /// <summary>
            /// 文件Id
            /// </summary>
            public string fileId { get; set; }
        }

        /// <summary>
        /// Reply of getFileStatus. isGenerated is an int code, and status only returns it, so both
        /// always give the same value.
        /// </summary>
        [Serializable]
        public class getFileStatusResponse
        {
            /// <summary>
            /// 文件是否已准备好
            /// 102	文件生成中
            /// 103	下载完毕
            /// </summary>
            public int isGenerated { get; set; }

            /// <summary>The generation code in the form 008 Download.AllObjects polls it: isGenerated.</summary>
            internal int status => isGenerated;
        }

        /// <summary>
        /// 获取结果文件的下载地址
        /// </summary>
        [Serializable]
        internal class getFilePathRequest
        {
            /// <summary>
            /// 文件Id
            /// </summary>
            public string fileId { get; set; }
        }

        /// <summary>
        /// Holds a FilePathType under filePaths. getFilePath reads its reply as FilePathType
        /// directly, so that method does not return this wrapper.
        /// </summary>
        [Serializable]
        public class getFilePathResponse
        {
            /// <summary>
            /// 各对象文件的下载地址
            /// </summary>
            public FilePathType filePaths { get; set; }
        }
        /// <summary>
        /// Download locations for each object kind. Each path property is followed by an Md5
        /// property for the same kind, so a maintainer adding a kind adds both.
        /// </summary>
        [Serializable]
        public class FilePathType
        {
            /// <summary>
            /// The filePath alias below returns only this account path, so code that reads filePath
            /// never sees the campaign, keyword or other paths.
            /// </summary>
            public string accountFilePath { get; set; }
            /// <summary>The path 008 Download.AllObjects shows when the paths arrive: the account file's (a choice).</summary>
            internal string filePath => accountFilePath;
            /// <summary>
            /// The Md5 value for the account file.
            /// </summary>
            public string accountFileMd5 { get; set; }
            public string campaignFilePath { get; set; }
            public string campaignFileMd5 { get; set; }
            public string adgroupFilePath { get; set; }
            public string adgroupFileMd5 { get; set; }
            public string keywordFilePath { get; set; }
            public string keywordFileMd5 { get; set; }
            public string creativeFilePath { get; set; }
            public string creativeFileMd5 { get; set; }
            public string sublinkFilePath { get; set; }
            public string sublinkFileMd5 { get; set; }
            public string mobileSublinkFilePath { get; set; }
            public string mobileSublinkFileMd5 { get; set; }
            public string phoneFilePath { get; set; }
            public string phoneFileMd5 { get; set; }
            public string bridgeFilePath { get; set; }
            public string bridgeFileMd5 { get; set; }
            public string dynamicCreativeFilePath { get; set; }
            public string dynamicCreativeFileMd5 { get; set; }
            public string ecallFilePath { get; set; }
            public string ecallFileMd5 { get; set; }
        }

        /// <summary>
        /// 取消下载文件
        /// </summary>
        [Serializable]
        internal class cancelDownloadRequest
        {
            /// <summary>
            /// The only member; cancelDownload fills it from its fileId argument.
            /// </summary>
            public string fileId { get; set; }
        }

        /// <summary>
        /// Reply of cancelDownload.
        /// </summary>
        [Serializable]
        public class cancelDownloadResponse
        {
            /// <summary>
            /// An int code, not a bool. Its values are not defined in this class.
            /// </summary>
            public int isCanceled { get; set; }
        }

        /// <summary>
        /// 返回的变化的Id
        /// </summary>
        [Serializable]
        public class ChangedItemIdType
        {
            /// <summary>
            /// 操作类型,分别为：新增（修改）=0,暂停（启用）=1,删除=2
            /// </summary>
            public int @operator { get; set; }
            /// <summary>
            /// 创意Id
            /// </summary>
            public long creativeId{ get; set; }
            /// <summary>
            /// 创意Id
            /// </summary>
            public long dynCreativeId { get; set; }
            /// <summary>
            /// 关键词Id
            /// </summary>
            public long keywordId{ get; set; }
            /// <summary>
            /// 推广单元Id
            /// </summary>
            public long adgroupId{ get; set; }
            /// <summary>
            /// 推广计划Id
            /// </summary>
            public long campaignId { get; set; }
        }
        #endregion
    }
}
