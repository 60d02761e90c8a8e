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
		WordCommon // 通配符
	}
}
