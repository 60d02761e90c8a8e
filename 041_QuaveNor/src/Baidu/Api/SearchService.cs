/*
 * Wraps three remote calls in typed request and response classes. Each public method puts the
 * caller's data into a PostData built from the AuthHeader and builds the URL with BuildUrl from
 * the call's own name. It then hands the payload from Data() to HttpPoster.PostWithRetry, passing
 * 3, and returns the wrapped Result. The nested dto classes only hold the values that these
 * requests and responses carry.
 */
using System;
using System.Collections.Generic;
using Transport;

namespace QuaveNor.Baidu.Api
{
    public class SearchService : serviceBaisc
    {
        #region getMaterialInfoBySearch
        public Result<getMaterialInfoBySearchResponse> getMaterialInfoBySearch(AuthHeader header, GetMaterialInfoBySearchParams getMaterialInfoBySearchParams)
        {
            // Only the header goes to the constructor here, so the search parameters are set on
            // the body afterwards.
            PostData<getMaterialInfoBySearchRequest> postData = new PostData<getMaterialInfoBySearchRequest>(header);
            postData.body.getMaterialInfoBySearchParams = getMaterialInfoBySearchParams;
            // The second BuildUrl argument is empty for every call in this class.
            return HttpPoster.PostWithRetry<getMaterialInfoBySearchResponse>(BuildUrl("getMaterialInfoBySearch", ""), postData.Data(), 3);
        }
        [Serializable]
        public class getMaterialInfoBySearchRequest
        {
            public GetMaterialInfoBySearchParams getMaterialInfoBySearchParams { set; get; }
        }
        [Serializable]
        public class getMaterialInfoBySearchResponse
        {
            public int moreMaterial { set; get; }
            public List<MaterialSearchInfo> materialSearchInfos { set; get; }
        }

        #endregion

        #region getCountById
        public Result<getCountByIdResponse> getCountById(AuthHeader header, GetCountByIdParams getCountByIdParams)
        {
            PostData<getCountByIdRequest> postData = new PostData<getCountByIdRequest>(header);
            postData.body.getCountByIdParams = getCountByIdParams;
            // Same shape as getMaterialInfoBySearch. The result is read as a list of CountInfo
            // entries.
            return HttpPoster.PostWithRetry<getCountByIdResponse>(BuildUrl("getCountById", ""), postData.Data(), 3);
        }
        [Serializable]
        public class getCountByIdRequest
        {
            public GetCountByIdParams getCountByIdParams { set; get; }
        }
        [Serializable]
        public class getCountByIdResponse
        {
            public List<CountInfo> countInfos { set; get; }
        }
        #endregion

        #region getTab
        /// <summary>
        /// 获取标签列表信息
        /// </summary>
        /// <param name="header"></param>
        /// <param name="postData"></param>
        /// <returns></returns>
        public Result<object> getTab(AuthHeader header, getTabRequest postData)
        {
            // Unlike the other two calls, the caller builds the request object itself, and it goes
            // to the two-argument PostData constructor.
            PostData<getTabRequest> pd = new PostData<getTabRequest>(header, postData);
            // The type argument is object, so the reply is not mapped to a typed response class
            // here. Callers get Result<object>.
            return HttpPoster.PostWithRetry<object>(BuildUrl("getTab", ""), pd.Data(), 3);
        }
        [Serializable]
        public class getTabRequest
        {
            public int[] tabIds { set; get; }
            public long[] adgroupIds { set; get; }
            public int idType { set; get; }
            /// <summary>
            /// Being nullable, this stays null unless set, while idType always carries a value (0
            /// by default).
            /// </summary>
            public bool? IncludeMaterialIds { set; get; }
        }
        #endregion

        #region dtos
        [Serializable]
        public class GetMaterialInfoBySearchParams
        {
            public string searchWord { set; get; }
            /// <summary>
            /// startNum, endNum, campaignId and adgroupId may be left null, but searchLevel and
            /// searchType are plain ints and hold 0 unless assigned.
            /// </summary>
            public int? startNum { set; get; }
            public int? endNum { set; get; }
            public long? campaignId { set; get; }
            public long? adgroupId { set; get; }
            public int searchLevel { set; get; }
            public int searchType { set; get; }
            public string[] materialFields { set; get; }
        }
        [Serializable]
        public class MaterialSearchInfo
        {
            public string[] materialInfo { set; get; }
        }
        [Serializable]
        public class GetCountByIdParams
        {
            public int idType { set; get; }
            /// <summary>
            /// ids are strings here, although CountInfo.id in the reply is a long.
            /// </summary>
            public string[] ids { set; get; }
            public int countType { set; get; }
        }
        [Serializable]
        public class CountInfo
        {
            public long id { set; get; }
            public long count { set; get; }
        }
        [Serializable]
        public class TabType
        {
            public int tabId { set; get; }
            public long adgroupId { set; get; }
            public int idType { set; get; }
            public long[] ids { set; get; }
            public string tabName { set; get; }
        }
        #endregion
    }
}
