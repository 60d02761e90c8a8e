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
		Common = WordCommon,
		// The Baidu SEM client (027/028) names these: the same members under its names, the rest
		// numbered after the largest (a choice).
		删除 = WordDelete,
		插入 = WordInsert,
		普通 = WordCommon,
		替换 = WordReplace,
		// The HuiChuan client's WordEditManager (033) names them so.
		WordInsertEdit = WordInsert,
		WordReplaceEdit = WordReplace,
		WordDeleteEdit = WordDelete,
		WordCommonEdit = WordCommon,
	}
}
