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
		Smart = 3
	}
}
