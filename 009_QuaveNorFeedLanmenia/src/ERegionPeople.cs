using Newtonsoft.Json;

namespace QuaveNor.Feed.Lanmenia
{
	/// <summary>
	/// All is 0, so the default targets all people.
	/// </summary>
	public enum ERegionPeople
	{
		All,
		Resident,
		// 033 ModuleRegions' name for the resident population (alias).
		常驻人口 = Resident
	}
}
