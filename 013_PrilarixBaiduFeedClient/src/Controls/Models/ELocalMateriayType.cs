/*
 * Local material levels with display labels: Account to Idea are 1–4, Basic is 5 and Import is 6,
 * declared out of numeric order.
 */
using Prilarix.Common;

namespace Prilarix.Baidu.Feed.Client.Controls.Models;

public enum ELocalMateriayType
{
	[AttachBinderData("账户")]
	Account = 1,
	[AttachBinderData("推广计划")]
	Plan,
	[AttachBinderData("推广组")]
	Group,
	[AttachBinderData("创意")]
	Idea,
	[AttachBinderData("导入")]
	Import = 6,
	[AttachBinderData("基础")]
	Basic = 5
}
