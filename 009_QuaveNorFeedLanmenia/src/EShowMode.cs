/*
 * Labelled display modes; Preferred is 1, and Rotation follows as 2.
 */
using Prilarix.Common;

namespace QuaveNor.Feed.Lanmenia
{
	public enum EShowMode
	{
		[AttachBinderData("优选")]
		Preferred = 1,
		[AttachBinderData("轮选")]
		Rotation
	}
}
