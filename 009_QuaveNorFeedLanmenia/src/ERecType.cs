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
		关键词 = 5
	}
}
