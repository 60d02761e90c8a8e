namespace Prilarix.Editor.SogouSEM.Common
{
	/// <summary>
	/// Quality grade of a keyword (written from BKeywordEditor, its only caller): the grade a new or copied
	/// keyword gets, 5, as the CSV importers write it (PcQuality == 5, MobileQuality == 5).
	/// </summary>
	public enum EMaterialQualityType
	{
		Quilified = 5
	}
}
