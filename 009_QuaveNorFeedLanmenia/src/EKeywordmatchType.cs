/*
 * Labelled match types with values out of order: Exact 0, Core 1, Wide 2, Synonyms 8, Contain 9.
 */
using Prilarix.Common;

namespace QuaveNor.Feed.Lanmenia
{
	public enum EKeywordmatchType
	{
		[AttachBinderData("精确匹配")]
		Exact = 0,
		[AttachBinderData("短语-核心包含")]
		Core,
		[AttachBinderData("短语-同义包含")]
		Synonyms = 8,
		[AttachBinderData("短语-精确包含")]
		Contain = 9,
		[AttachBinderData("广泛匹配")]
		Wide = 2
	}
}
