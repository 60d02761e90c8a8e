/*
 * Fetches industry URL keyword suggestions from the Baidu recommendation service. List copies
 * source, filters and query from the request model into one service request through the base
 * Results helper, and maps each reply item through AdapterKeywordSuggest. Unlike the other API
 * wrappers here, nothing is written to the local store.
 */
using QuaveNor.Model;
namespace QuaveNor.Baidu
{
    using Api;
    using Adapter;

    /// <summary>
    /// 工业网址词包
    /// </summary>
    public class KeywordSuggest : BasicApiBaidu
    {
        /// <summary>
        /// The service client is made once in the constructor and used by every List call.
        /// </summary>
        private readonly KeywordSuggestService Service;

        #region 手动添加的代码

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public KeywordSuggest() : base()
        {
            Service = new KeywordSuggestService();
        }

        #endregion

        /// <summary>
        /// 获取工业网址词包
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ddata"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ReturnArray<Model.KeywordSuggestInfo> List(Auth auth, Model.KeywordSuggestList ddata)
        {
            // Only source, filters and query are copied into the request, and each reply item
            // becomes a KeywordSuggestInfo through the adapter.
            var r1 = Results<KeywordSuggestService.getIndustryUrlRecommendResponse, KeywordSuggestInfo>(auth,
                delegate (AuthHeader head) { return Service.getIndustryUrlRecommend(head, new KeywordSuggestService.getIndustryUrlRecommendRequest() { source = ddata.source, filters = ddata.filters, query = ddata.query }); },
                data => { var adapter = new AdapterKeywordSuggest(data); return adapter.ToModel(); }
            );

            // The result goes back to the caller unchanged, with no local storage step.
            return r1;
        }
    }
}
