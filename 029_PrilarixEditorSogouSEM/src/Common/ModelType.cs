/*
 * Levels a view displays: none is 0, then Account 1 through Idea 5; Keyword (4) and Idea (5) are
 * in the reverse of EExportDateType's order.
 */
using System.Text.RegularExpressions;
using Prilarix.Common;

namespace Prilarix.Editor.SogouSEM.Common
{
	/// <summary>
	/// 数据展示的类型
	/// </summary>
	public enum ModelType
	{
		[AttachBinderData("未知")]
		none,
		[AttachBinderData("账户")]
		Account,
		[AttachBinderData("计划")]
		Plan,
		[AttachBinderData("推广组")]
		Group,
		[AttachBinderData("关键词")]
		Keyword,
		[AttachBinderData("创意")]
		Idea
	}
}
