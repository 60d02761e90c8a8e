namespace Prilarix.Baidu.Feed.Model
{
	/// <summary>
	/// None is 0, so an unset value grants no operation.
	/// </summary>
	public enum EPermissionOper
	{
		None,
		Copy,
		Editor,
		AddIntelligence
	}
}
