/*
 * Schedule mode: Close (0) is labelled specified periods, and Open (1) is labelled all periods.
 */
using Prilarix.Common;

namespace Prilarix.Baidu.Feed.Client;

public enum ESchedule
{
	[AttachBinderData("指定时段")]
	Close,
	[AttachBinderData("全部时段")]
	Open
}
