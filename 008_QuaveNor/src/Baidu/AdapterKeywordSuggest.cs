/*
 * Converts a Baidu keyword suggestion response into a KeywordSuggestInfo model. TotalCount is
 * copied straight from the response. The recommended items are mapped to the model's
 * IndustryUrlRecommendItem type by the static GetIndustryUrlRecommend, which the property getter
 * calls again on every read.
 */
using static QuaveNor.Baidu.Api.KeywordSuggestService;
using QuaveNor.Model;
using System.Runtime.CompilerServices;

namespace QuaveNor.Baidu {
    public class AdapterKeywordSuggest : BasicAdapterBaidu<getIndustryUrlRecommendResponse>, global::QuaveNor.Interface.ISDKModel<KeywordSuggestInfo> {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AdapterKeywordSuggest(getIndustryUrlRecommendResponse value) : base(value) { }

        public long TotalCount { [MethodImpl(MethodImplOptions.NoInlining)] get { return Value.totalCount; } }

        /// <summary>
        /// Each read builds a new array, so reading the property twice gives two separate arrays
        /// with the same contents.
        /// </summary>
        public QuaveNor.Model.IndustryUrlRecommendItem[] IndustryUrlRecommendItems { [MethodImpl(MethodImplOptions.NoInlining)] get { return GetIndustryUrlRecommend(Value.industryUrlRecommendItems); } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public KeywordSuggestInfo ToModel() {
            return new KeywordSuggestInfo() {

                TotalCount = this.TotalCount,
                IndustryUrlRecommendItems = this.IndustryUrlRecommendItems,

            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Model.IndustryUrlRecommendItem[] GetIndustryUrlRecommend(industryUrlRecommendItem[] datas) {
            // A null item array gives null rather than an empty array, while an empty input array
            // gives an empty result.
            if (datas == null) { return null; }
            var Models = new QuaveNor.Model.IndustryUrlRecommendItem[datas.Length];
            // Fields are copied one by one and positions are kept, so Models[i] always matches
            // datas[i].
            for (int i = 0; i < datas.Length; i++) {
                Models[i] = new QuaveNor.Model.IndustryUrlRecommendItem() {
                    AverageMonthPv = datas[i].averageMonthPv,
                    AverageMonthPvMobile = datas[i].averageMonthPvMobile,
                    AverageMonthPvPc = datas[i].averageMonthPvPc,
                    Click = datas[i].click,
                    FrequentQuery = datas[i].frequentQuery,
                    RecommendPrice = datas[i].recommendPrice,
                    Show = datas[i].Show,
                    TargetingSourceType = datas[i].targetingSourceType,
                    Url = datas[i].Url,
                    UrlTitle = datas[i].urlTitle,
                };
            }
            return Models;
        }
    }
}
