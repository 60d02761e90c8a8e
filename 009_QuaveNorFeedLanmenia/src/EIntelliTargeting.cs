namespace QuaveNor.Feed.Lanmenia
{
	public enum EIntelliTargeting
	{
		/// <summary>
		/// Close is 0 and Open 500; only these two values are defined.
		/// </summary>
		Close,
		Open = 500,
		// The names 033 TargetIntelli gives the two states.
		DoNotUse = Close,
		Enable = Open,
		// 033 ModuleIntelli's names: its switch off is offline (离线智投), on is real-time (实时智投).
		离线智投 = Close,
		实时智投 = Open,
		// 033 DataHelper's multi-plan default targeting: smart targeting off (关闭), Close (alias).
		关闭 = Close
	}
}
