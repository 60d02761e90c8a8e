using Prilarix.Common;

namespace QuaveNor.Feed.Lanmenia
{
	public enum EShowMode
	{
		/// <summary>
		/// Rotation follows as 2.
		/// </summary>
		[AttachBinderData("优选")]
		Preferred = 1,
		[AttachBinderData("轮选")]
		Rotation,
		// 029 CsvImportHelperHuiChuan.TryParseShowMode: its default; no value shown, numbered after the largest.
		Smart = 3,
		// 033 SmartCreate LabelSetting's show modes: no values shown, numbered after the largest.
		Normal = 4,
		DeepExplore = 5
	}
}
