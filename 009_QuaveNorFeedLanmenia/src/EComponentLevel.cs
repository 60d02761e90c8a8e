/*
 * Labelled levels where Plan is 3 and Group 2, unlike their declaration order.
 */
using Prilarix.Common;
using Newtonsoft.Json;

namespace QuaveNor.Feed.Lanmenia
{
	public enum EComponentLevel
	{
		[AttachBinderData("账户")]
		Account = 1,
		[AttachBinderData("计划")]
		Plan = 3,
		[AttachBinderData("单元")]
		Group = 2
	}
}
