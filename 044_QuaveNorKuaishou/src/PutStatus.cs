namespace QuaveNor.Kuaishou
{
	/// <summary>
	/// 广告投放状态
	/// </summary>
	public enum PutStatus
	{
		启动 = 1,
		/// <summary>
		/// 暂停 is implicitly 2; the API sends only 1 and 2 here.
		/// </summary>
		暂停
	}
}
