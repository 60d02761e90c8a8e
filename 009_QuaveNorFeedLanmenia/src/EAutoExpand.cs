namespace QuaveNor.Feed.Lanmenia
{
	/// <summary>
	/// Values read as bit sums with Region=1, Gender=2, Age=4, e.g. RegionAndGenderAndAge = 7 =
	/// 1+2+4; keep that pattern when adding members.
	/// </summary>
	public enum EAutoExpand
	{
		Region = 1,
		Gender,
		RegionAndGender,
		Age,
		RegionAndAge,
		GenderAndAge,
		RegionAndGenderAndAge,
		// 033 ModuleIntelli's names for the same sums (地域 region, 性别 gender, 年龄 age).
		地域 = Region,
		性别 = Gender,
		地域性别 = RegionAndGender,
		年龄 = Age,
		地域年龄 = RegionAndAge,
		性别年龄 = GenderAndAge,
		地域性别年龄 = RegionAndGenderAndAge
	}
}
