namespace QuaveNor.Feed.Lanmenia
{
	public enum ERecType
	{
		/// <summary>
		/// Lower-case names matter if serialised by name.
		/// </summary>
		app,
		word,
		url,
		// 033 Recommend: RecommendWord, RecommendUrl and RecommendApp name their kinds so
		推荐词包 = word,
		智能拓词包 = url,
		应用推荐词包 = app,
		// 033 Recommend's seed-word, industry-category and related-keyword kinds: no values shown, numbered after url.
		种子词 = 3,
		行业类目 = 4,
		关键词 = 5,
		// 033 SmartCreate InterestKeyword/UrlTarget/AppTarget recommendation kinds: the keyword and seed-word kinds are
		// 关键词 and 种子词 (aliases); the others show no values, numbered after the largest.
		关键字 = 关键词,
		Seed = 种子词,
		推荐 = 6,
		标题 = 7,
		Emerging = 8,
		Onion = 9,
		CLICK_SEARCH_KEYWORD = 10,
		FLOW_WORDS_RECOMMAND = 11,
		OUTERCHAIN_WORDS_RECOMMAND = 12
	}
}
