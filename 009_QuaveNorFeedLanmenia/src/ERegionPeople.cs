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
		常驻人口 = Resident,
		// 033 TargetCreateControl's names: "0" all people (Common), otherwise the residents (aliases).
		Common = All,
		Residence = Resident
	}
}
