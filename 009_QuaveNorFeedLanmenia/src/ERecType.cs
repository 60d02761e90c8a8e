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
		应用推荐词包 = app
	}
}
