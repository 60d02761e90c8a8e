namespace Prilarix.ExControl
{
	/// <summary>
	/// Chooses how in-memory sorting compares values: none, as digits, as text or as dates.
	/// </summary>
	public enum ExGridMemSortType
	{
		None,//无
		Digit,//数字
		Text,//文本
		Date,//日期
	}
}
