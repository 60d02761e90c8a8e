/*
 * Match outcome for a new copy, with Unknown as the zero default.
 */
using System;

namespace Prilarix.Baidu.Feed.Client.Controls.NewCopy.Enum;

public enum ENewCopyMatchStatus
{
	Unknown,
	Success,
	Warn,
	Fail
}
