namespace Prilarix.ExControl
{
	/// <summary>
	/// Identifies plan and unit columns, each with an ID, a name and a pause field.
	/// </summary>
	public enum EColumnName
	{
		FirstLeveID,
		FirstLevelName,

		FirstLevelPause,// 计划暂停字段

		SecondLevelID,
		SecondLevelName,


		SecondLevelPause,// 单元暂停字段
		// 033 ModuleBatchAddAction's card/image columns; no values shown, numbered after the largest.
		PcCard,
		PcImageLink,
		PcImageTitleWord,
		MobileCard,
		MobileImageLink,
		MobileImageTitleWord,
	}
}
