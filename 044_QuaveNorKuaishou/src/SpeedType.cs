namespace QuaveNor.Kuaishou
{
	/// <summary>
	/// 投放速度类型
	/// </summary>
	public enum SpeedType
	{
		加速投放 = 1,
		/// <summary>
		/// 平滑投放 is implicitly 2; 优先低成本 is pinned to 3 explicitly.
		/// </summary>
		平滑投放,
		优先低成本 = 3
	}
}
