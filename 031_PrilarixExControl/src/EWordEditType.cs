namespace Prilarix.ExControl
{
	/// <summary>
	/// WordCommon covers wildcard editing, alongside insert, replace and delete.
	/// </summary>
	public enum EWordEditType
	{
		WordInsert,
		WordReplace,
		WordDelete,
		WordCommon, // 通配符
		// The short names the 030 WordEditManager switches on.
		Insert = WordInsert,
		Replace = WordReplace,
		Delete = WordDelete,
		Common = WordCommon
	}
}
