using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using HttpHelpers;

namespace QuaveNor.Sogou.Api
{
    /// <summary>
    /// 提供智能拓词服务的访问接口。
    /// </summary>
    /// <remarks>
    /// 提供智能拓词服务的访问接口。该服务提供实时扩词的功能。
    /// 关键词按文件方式提供给用户，在首次调用getKRFileId生成关键词文件，
    /// 并通过getKRFileStatus判断该文件是否生成完毕。
    /// 通过getKRFilePath获取该文件的下载URL。文件生成完毕后，
    /// 用户需在24小时内下载文件，超过有效期后用户将不能取到该文件。
    /// 
    /// </remarks>
    public class KRService : serviceBaisc
    {
        /// <summary>
        /// 查看智能拓词文件的生成状态
        /// </summary>
        /// <remarks>
        /// 查看某个账户的某文件的生成状态，其中AuthHeader是认证头
        /// </remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<getKRFileStatusResponse>
        getKRFileStatus(AuthHeader header, getKRFileStatusRequest dataReq)
        {
            PostData<getKRFileStatusRequest> postData =
             new PostData<getKRFileStatusRequest>(header);

            // The body must be assigned before postData.Data() is called below, because Data()
            // builds the payload from the header and body as they stand at that moment. Setting
            // the body after the call would send a request without it.
            postData.body = dataReq;
            // The string passed to BuildUrl names the remote operation and must match the
            // service's method name exactly; here it is "getKRFileStatus". The third argument, 3,
            // is the same value every method in this class passes to PostWithRetry. A response
            // with isGenerated equal to 1 means getKRFilePath can be called for the same krFileId.
            return SogouRequestClient.PostWithRetry<getKRFileStatusResponse>(BuildUrl("getKRFileStatus"),
              postData.Data(), 3);
        }
        /// <summary>
        /// 获取智能拓词文件的下载路径。
        /// </summary>
        /// <remarks>
        /// 获取某个账户的某文件的路径。该文件生成完毕后，用户需在24小时内下载文件，超过有效期后用户将不能取到该文件。
        /// </remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<getKRFilePathResponse> getKRFilePath(AuthHeader header, getKRFilePathRequest dataReq)
        {
            // Same pattern as the other methods: a header-bound PostData is created, the request
            // body is filled in, and Data() is serialized last.
            PostData<getKRFilePathRequest> postData =
             new PostData<getKRFilePathRequest>(header);

            postData.body = dataReq;
            // The returned krFilePath is only useful within the download window stated in the
            // remarks. Callers should fetch it after getKRFileStatus reports completion, not cache
            // it for later use.
            return SogouRequestClient.PostWithRetry<getKRFilePathResponse>(BuildUrl("getKRFilePath"),
              postData.Data(), 3);
        }
        /// <summary>
        /// 获取智能拓词文件的标识
        /// </summary>
        /// <remarks>但该方法会实时返回拓词结果。如果之前生成并未下载的智能拓词文件的过滤条件和本次完全相同，将返回之前智能拓词文件的标识；否则生成一个新的智能拓词文件并返回其标识。
        /// </remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<getKRFileIdResponse> getKRFileId(AuthHeader header, getKRFileIdRequest dataReq)
        {
            // The header given to the constructor supplies the authentication part of the payload.
            // The body carries only the seed words and the filter.
            PostData<getKRFileIdRequest> postData =
             new PostData<getKRFileIdRequest>(header);

            postData.body = dataReq;
            // Per the remarks, the service hands back the earlier file id when the filter
            // conditions are identical to an undownloaded file's. A repeated post with the same
            // dataReq should therefore not multiply files.
            return SogouRequestClient.PostWithRetry<getKRFileIdResponse>(BuildUrl("getKRFileId"),
              postData.Data(), 3);
        }
        /// <summary>
        /// 返回关键词在智能拓词结果。
        /// </summary>
        /// <remarks>
        /// （注意：该方法第一次不会返回结果，需要先调用 getKRFileId）
        /// </remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<List<krResultType>> getKRCustom(AuthHeader header, getKRCustomRequest dataReq)
        {
            // Per the remarks, this call yields nothing the first time. getKRFileId must be called
            // before it, and its resulting id is passed in dataReq.id.
            PostData<getKRCustomRequest> postData =
             new PostData<getKRCustomRequest>(header);

            // dataReq.filterType follows the FilterType rule: pageViews, competition, maxNum and
            // includeRegion only take effect when their matching Specified flag is also set.
            postData.body = dataReq;
            // The response is deserialized as a flat list of krResultType, with no per-seed
            // grouping, unlike getKRBySeedWords. Callers expecting krResultItem must use the other
            // method.
            return SogouRequestClient.PostWithRetry<List<krResultType>>(BuildUrl("getKRCustom"),
              postData.Data(), 3);
        }
        /// <summary>
        /// 返回关键词的智能拓词结果。
        /// </summary>
        /// <remarks>
        /// （注意：该方法直接返回拓词结果）
        /// </remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<List<krResultItem>>
        getKRBySeedWords(AuthHeader header, getKRBySeedWordsRequest dataReq)
        {
            // Unlike the file-based flow, this call needs no prior getKRFileId and returns results
            // directly.
            PostData<getKRBySeedWordsRequest> postData =
             new PostData<getKRBySeedWordsRequest>(header);

            // The same FilterType rules apply here. A value left without its Specified flag set is
            // ignored by the service.
            postData.body = dataReq;
            // Each krResultItem pairs one seedWord with its own krResultTypes array, so results
            // stay grouped by the seed that produced them. This is unlike getKRCustom, which
            // returns one flat list.
            return SogouRequestClient.PostWithRetry<List<krResultItem>>(BuildUrl("getKRBySeedWords"),
              postData.Data(), 3);
        }

        /// <summary>
        /// get kr file status request type
        /// </summary>
        [Serializable()]
        public class getKRFileStatusRequest
        {
            /// <summary>
            /// id of kr file
            /// </summary>
            public string krFileId { get; set; }
        }

        /// <summary>
        /// get kr file status response type
        /// </summary>
        [Serializable()]
        public class getKRFileStatusResponse
        {
            /// <summary>
            /// 是否生成完毕,1表示生成完毕，0表示未生成完毕
            /// </summary>
            public int isGenerated { get; set; }
        }

        /// <summary>
        /// get kr file path request type
        /// </summary>
        [Serializable()]
        public class getKRFilePathRequest
        {
            /// <summary>
            /// 文件名称
            /// </summary>
            public string krFileId { get; set; }
        }

        /// <summary>
        /// get kr file path response type
        /// </summary>
        [Serializable()]
        public class getKRFilePathResponse
        {
            /// <summary>
            /// 文件路径
            /// </summary>
            public string krFilePath { get; set; }
        }

        /// <summary>
        /// get kr file id request type
        /// </summary>
        [Serializable()]
        public class getKRFileIdRequest
        {
            /// <summary>
            /// seed words
            /// </summary>
            public string[] seedWords { get; set; }

            /// <summary>
            /// filter type
            /// </summary>
            public FilterType filterType { get; set; }
        }

        /// <summary>
        /// get kr file id response type
        /// </summary>
        [Serializable()]
        public class getKRFileIdResponse
        {
            /// <summary>
            /// kr file id
            /// </summary>
            public string krFileId { get; set; }
        }

        /// <summary>
        /// filter type
        /// 注意：在初始化FilterType对象的时候需要给这几个Specified属性赋值，否则这些属性将会被忽略。
        /// </summary>
        public class FilterType
        {
            /// <summary>
            /// 排除关键词列表
            /// </summary>
            public string[] exclusiveWords { get; set; }

            /// <summary>
            /// 包含关键词列表
            /// </summary>
            public string[] inclusiveWords { get; set; }

            /// <summary>
            /// intent type flag
            /// </summary>
            public int[] flags { get; set; }

            /// <summary>
            /// device type
            /// </summary>
            public System.Nullable<int> deviceType { get; set; }

            /// <summary>
            /// pv
            /// </summary>
            public System.Nullable<int> pageViews { get; set; }

            /// <summary>
            /// 设置此标识，让pageViews参数生效
            /// </summary>
            public System.Nullable<bool> pvSpecified { get; set; }

            /// <summary>
            /// 竞争度
            /// </summary>
            public System.Nullable<int> competition { get; set; }

            /// <summary>
            /// 设置此标识，让competition参数生效
            /// </summary>
            public System.Nullable<bool> competitionSpecified { get; set; }

            /// <summary>
            /// 最大性DCT词条数, 默认不超过100条。在此范围内拓词，符合性DCT词条少于该数值，则制保留少于该数值的性DCT词条。
            /// </summary>
            public System.Nullable<int> maxNum { get; set; }

            /// <summary>
            /// 设置此标识，让maxNum参数生效
            /// </summary>
            public System.Nullable<bool> maxNumSpecified { get; set; }

            /// <summary>
            /// 是否显示地域标识:他城/周边等
            /// </summary>
            public System.Nullable<bool> includeRegion { get; set; }

            /// <summary>
            /// 设置此标识，让includeRegion参数生效
            /// </summary>
            public System.Nullable<bool> includeRegionSpecified { get; set; }

            /// <summary>
            /// operation type
            /// </summary>
            public OptType optType { get; set; }
        }

        /// <summary>
        /// get kr custom request type
        /// </summary>
        [Serializable()]
        public class getKRCustomRequest
        {
            /// <summary>
            /// kr file id
            /// </summary>
            public System.Nullable<long> id { get; set; }

            /// <summary>
            /// id type. krFile/smartFolder
            /// </summary>
            public System.Nullable<int> type { get; set; }

            /// <summary>
            /// filter type
            /// </summary>
            public FilterType filterType { get; set; }
        }

        /// <summary>
        /// kr result list item
        /// </summary>
        [Serializable()]
        public class krResultItem
        {
            /// <summary>
            /// seed word
            /// </summary>
            public string seedWord { get; set; }

            /// <summary>
            /// result list
            /// </summary>
            public krResultType[] krResultTypes { get; set; }
        }

        /// <summary>
        /// 拓词结果类型
        /// </summary>
        [Serializable()]
        public class krResultType
        {
            /// <summary>
            /// 拓词词条
            /// </summary>
            public string word { get; set; }

            /// <summary>
            /// PC精确pv值
            /// </summary>
            public int broadPV { get; set; }

            /// <summary>
            /// 是否有精确pv,true:有，否则没有
            /// </summary>
            public bool broadPVSpecified { get; set; }

            /// <summary>
            /// 竞争度
            /// </summary>
            public int competition { get; set; }

            /// <summary>
            /// flags
            /// </summary>
            public int[] flags { get; set; }

            /// <summary>
            /// 以CPC形式为该词条投放的推广计划名字
            /// </summary>
            public string cpcPlanName { get; set; }

            /// <summary>
            /// 以CPC形式为该词条投放的推广组名字
            /// </summary>
            public string cpcGrpName { get; set; }
        }

        /// <summary>
        /// get kr by seedwords request
        /// </summary>
        [Serializable()]
        public class getKRBySeedWordsRequest
        {
            /// <summary>
            /// seed words
            /// </summary>
            public string[] seedWords { get; set; }

            /// <summary>
            /// filter
            /// </summary>
            public FilterType filterType { get; set; }
        }

    }


}
