namespace QuaveNor.Feed.Lanmenia
{
	public enum ERegionType
	{
		/// <summary>
		/// Unlimited is 1 while ProvAndCity is 0, so the default value means ProvAndCity.
		/// </summary>
		Unlimited = 1,
		ProvAndCity = 0,
		Country = 2,
		// 032 BPlanEditorTargeting (ALLChina, region keyword 1) and BPlanEditor.GetAccWork
		ALLChina = Unlimited,
		AllCityAndNoneSchool = 3,
		// 032 BPlan.AddAuto Add_auto: the default targeting of a new draft plan
		PreciseLocation = 4,
		// 033 SmartCreate Regions (the "指定区域" radio item); no value shown: numbered after PreciseLocation (a choice).
		All = 5,
		// 033 ModuleRegions' names for the unlimited, province and county types (aliases).
		不限 = Unlimited,
		省级 = ProvAndCity,
		区县 = Country,
		// 033 ModuleTargetSelect: a package with no regions targets every region, unlimited (alias).
		ALL = Unlimited,
		// 033 TargetPackageControl: a package with no region list targets every region, unlimited (alias, as ALL).
		AllRegion = Unlimited,
		// 033 DataHelper's default targetings: every region (全部) is All, the whole country (全国) ALLChina (aliases).
		全部 = All,
		全国 = ALLChina,
		// 033 TargetRegions' province (按省: the province/city picker) and city (按市: the county picker) types (aliases, as 省级/区县).
		Province = ProvAndCity,
		City = Country
	}
}
