namespace QuaveNor.Feed.Lanmenia
{
	public enum EConvertFilter
	{
		None,
		Account,
		Group,
		Plan,
		/// <summary>
		/// Value 4 is unused; Com is 5 and App follows as 6.
		/// </summary>
		Com = 5,
		App,
		// 033 ModuleConvertFilter's conversion filter: off is None (alias); the four filter types show no values, numbered on.
		默认不启用 = None,
		设备排除 = 7,
		IP排除 = 8,
		省份排除 = 9,
		设备仅包含 = 10,
		// 033 SmartCreate ConvertFilter's filter kinds: unknown is None (alias); the device kinds show no values, numbered after the largest.
		未知 = None,
		IPhone = 11,
		Ipad = 12,
		ipod = 13,
		Android = 14,
		Android_Misc = 15
	}
}
